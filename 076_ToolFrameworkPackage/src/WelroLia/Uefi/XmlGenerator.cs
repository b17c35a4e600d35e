/*
 * Builds the factory xml text by template substitution: AddTest fills one TEST line per
 * description, and GenerateXml puts those lines, one per line, inside the outer sequential TEST
 * element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelroLia.Uefi
{
   /// <summary>
   /// This class generates factory xml.
   /// </summary>
   internal class XmlGenerator
   {
        const string TestElement = "<TEST Name=\"<<NAME>>\" Caption=\"<<CAPTION>>\" FileName=\"<<FILENAME>>\" Exception=\"<<EXCEPTION>>\" Arguments=\"<<ARGUMENTS>>\" />";

        const string XmlSkeleton = "<TEST Name=\"IXVEVO PC DIAGNOSTICS\" Mode=\"Sequential\" Loop=\"1\" Caption=\"IXVEVO PC DIAGNOSTICS\">" + "<<TESTLIST>>" + "</TEST>";
        List<string> testList = new List<string>();

        public XmlGenerator() {

        }

        public void AddTest(TestDescription testDescription)
        {
            // Description and Id are never inserted; a null field becomes an empty attribute
            // value, because Replace treats a null replacement as empty.
            string repl = TestElement
              .Replace("<<NAME>>", testDescription.Name)
              .Replace("<<CAPTION>>", testDescription.Caption)
              .Replace("<<FILENAME>>", testDescription.FileName)
              .Replace("<<EXCEPTION>>", testDescription.Exception)
              .Replace("<<ARGUMENTS>>", testDescription.Arguments);
            testList.Add(repl);
        }

        public string GenerateXml()
        {
           // The first Replace puts line breaks around the placeholder so the list sits on its own
           // lines; with no tests the body is just two line breaks.
           return XmlSkeleton.Replace(
               "<<TESTLIST>>", Environment.NewLine + "<<TESTLIST>>" + Environment.NewLine)
               .Replace("<<TESTLIST>>", String.Join(Environment.NewLine, this.testList))
               ;
        }
   }
}
