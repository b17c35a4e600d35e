/*
 * Builds a test list XML string: AddTest fills the TEST element template from a TestDescription
 * and queues it, and ToXml wraps the queued elements, in the order added, in the fixed root
 * element.
 */
namespace ToolFrameworkPackage;

using System;
using System.Collections.Generic;

using ToolFrameworkPackage.Uefi;

internal class TestListBuilder
{
    private const string TestElement = "<TEST Name=\"<<NAME>>\" Caption=\"<<CAPTION>>\" FileName=\"<<FILENAME>>\" Exception=\"<<EXCEPTION>>\" Arguments=\"<<ARGUMENTS>>\" />";
    private const string XmlSkeleton = "<TEST Name=\"CONTOSO PC DIAGNOSTICS\" Mode=\"Sequential\" Loop=\"1\" Caption=\"CONTOSO PC DIAGNOSTICS\"><<TESTLIST>></TEST>";
    private const string TestListPlaceholder = "<<TESTLIST>>";

    private readonly List<string> testList = new();

    public void AddTest(TestDescription description)
    {
        var test = TestElement
            .Replace("<<NAME>>", description.Name)
            .Replace("<<CAPTION>>", description.Caption)
            .Replace("<<FILENAME>>", description.FileName)
            .Replace("<<EXCEPTION>>", description.Exception)
            .Replace("<<ARGUMENTS>>", description.Arguments);
        testList.Add(test);
    }

    public string ToXml()
    {
        // The first Replace puts newlines around the placeholder and the second swaps it for the
        // elements joined by newlines, so each element sits on its own line; with no tests added,
        // the root holds just two newlines.
        return XmlSkeleton
            .Replace(TestListPlaceholder, Environment.NewLine + TestListPlaceholder + Environment.NewLine)
            .Replace(TestListPlaceholder, string.Join(Environment.NewLine, testList));
    }
}
