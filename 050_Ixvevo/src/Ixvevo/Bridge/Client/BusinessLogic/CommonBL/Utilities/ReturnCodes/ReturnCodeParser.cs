/*
 * Loads return-code records from an XML file on the first lookup and finds entries by code.
 * GetReturnForCode calls LoadReturnCodes while ReturnCodesList is empty. LoadReturnCodes first
 * calls FileExist, which searches several folders and may rewrite ReturnCodesPath to the location
 * it found, then reads that path into ReturnCodeXmlDocument and builds one ReturnCode per matching
 * element. A static helper separately shortens internal code strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Solutions;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes
{
    //Read return codes from XML
    public class ReturnCodeParser
    {
        /// <summary>
        /// Creates instance if ReturnCodeParser
        /// </summary>
        /// <param name="returncodeCodeFilePath"></param>
        public ReturnCodeParser(string returncodeCodeFilePath)
        {
            ReturnCodesPath = returncodeCodeFilePath;
            // The list starts empty and nothing is read here; GetReturnForCode treats an empty
            // list as not yet loaded.
            ReturnCodesList = [];
            ReturnCodeXmlDocument = new XmlDocument();

            string dateTimeNow = System.DateTime.UtcNow.ToString(StringTable.LocalText331());

            BaseDiagnosticPackage baseDiagnosticPackage = new();
        }

        /// <summary>
        /// Gets the assembly directory
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                string codeBase = string.Empty;
                // Any failure resolving the location is logged, and the empty string is returned
                // instead of a directory.
                try
                {
                    // The CodeBase URI path is unescaped before its directory is taken, so escaped
                    // characters such as %20 become the literal characters the file system
                    // expects.
                    var codeBaseUri = new System.UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                    codeBase = Path.GetDirectoryName(Uri.UnescapeDataString(codeBaseUri.Path));
                }
                catch (Exception ex)
                {
                    CDXCmnData.GetInstance().LogOut.Error(55599,
                        StringTable.LocalText332() + ex.Message);
                }

                return codeBase;

            }
        }

        /// <summary>
        /// Path of return code xml
        /// </summary>
        private string ReturnCodesPath { get; set; }

        /// <summary>
        /// Has the list all return code elements
        /// </summary>
        public List<ReturnCode> ReturnCodesList { get; set; }

        /// <summary>
        /// Stores the xml document.
        /// </summary>
        public XmlDocument ReturnCodeXmlDocument { get; set; }

        /// <summary>
        /// Loads the return codes from xml and stores them in the list of return codes
        /// </summary>
        private void LoadReturnCodes()
        {
            // FileExist may replace ReturnCodesPath with the location where the file was found, so
            // it must run before the reader opens that path.
            if (!FileExist())
            {
                CDXCmnData.GetInstance().LogOut.Error(1,
                    StringTable.LocalText333() +
                    Directory.GetCurrentDirectory() + StringTable.LocalText299() + ReturnCodesPath + StringTable.LocalText334());
                return;
            }

            var xmlSetting = new XmlReaderSettings { IgnoreComments = true };
            using (var reader = XmlReader.Create(ReturnCodesPath, xmlSetting))
            {
                ReturnCodeXmlDocument.Load(reader);
            }

            if(ReturnCodeXmlDocument.DocumentElement != null)
            {
                // Each matching node under the root becomes one ReturnCode. GetAttribute returns
                // an empty string for a missing attribute, so absent fields come through as empty
                // strings.
                foreach (XmlNode item in ReturnCodeXmlDocument.DocumentElement.SelectNodes(StringTable.LocalText335()))
                {
                    if (item.NodeType == XmlNodeType.Element)
                    {
                        XmlElement xmlElement = item as XmlElement;
                        string code = xmlElement.GetAttribute(StringTable.LocalText336());
                        string bridgeResult = xmlElement.GetAttribute(StringTable.LocalText337());
                        string cdxResult = xmlElement.GetAttribute(StringTable.LocalText338());
                        string description = xmlElement.GetAttribute(StringTable.LocalText339());
                        string initialClientResult = xmlElement.GetAttribute(StringTable.LocalText340());
                        string mappedClientResult = xmlElement.GetAttribute(StringTable.LocalText341());

                        // Entries are appended in document order, so when a code appears twice,
                        // the lookup's FirstOrDefault finds the earlier one.
                        ReturnCodesList.Add(new ReturnCode(code, bridgeResult, cdxResult, description, initialClientResult, mappedClientResult));
                    }
                }
            }
        }

        /// <summary>
        /// Checks four candidates in order and stops at the first file that exists: the assembly
        /// directory joined with the path, the path as given, and then the path behind each of two
        /// fixed folder prefixes. Every match except the as-given one rewrites ReturnCodesPath to
        /// the combined path that LoadReturnCodes opens; if none exists, the error is logged and
        /// false is returned.
        /// </summary>
        private bool FileExist()
        {
                //First Attempt will be at AppDirectory
                if (System.IO.File.Exists(AssemblyDirectory + StringTable.LocalText299() + ReturnCodesPath))
                {
                    CDXCmnData.GetInstance().LogOut.Dbg1(0, StringTable.LocalText342() + AssemblyDirectory + StringTable.LocalText299() + ReturnCodesPath);

                    ReturnCodesPath = AssemblyDirectory + StringTable.LocalText299() + ReturnCodesPath;
                    return true;
                }
                //Second Attempt will be direct path to the file
                else if (System.IO.File.Exists(ReturnCodesPath))
                {
                    CDXCmnData.GetInstance().LogOut.Dbg1(0, StringTable.LocalText342() + ReturnCodesPath);
                    return true;
                }
                //Third Attempt Tests for the Users folder path
                else if (System.IO.File.Exists(StringTable.LocalText343() + ReturnCodesPath))
                {

                    CDXCmnData.GetInstance().LogOut.Dbg1(0, StringTable.LocalText344() + ReturnCodesPath);

                    ReturnCodesPath = StringTable.LocalText343() + ReturnCodesPath;
                    return true;
                }
                //Forth Attempt Tests for the Common folder path
                else if (System.IO.File.Exists(StringTable.LocalText345() + ReturnCodesPath))
                {

                    CDXCmnData.GetInstance().LogOut.Dbg1(0, StringTable.LocalText346() + ReturnCodesPath);

                    ReturnCodesPath = StringTable.LocalText345() + ReturnCodesPath;
                    return true;
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Error(0, StringTable.LocalText347() + ReturnCodesPath);
                    return false;
                }
        }

        /// <summary>
        /// Retrieves a return code from list after comparing the method parameter is exactly the same as a given the return code.
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public ReturnCode GetReturnForCode(string errorCode)
        {
            // This fallback carries the requested code and fixed texts. It is returned when
            // loading fails, when the list stays empty, or when errorCode is null.
            ReturnCode returnCode = new ReturnCode(errorCode, string.Empty, StringTable.LocalText348(), StringTable.LocalText349(),
                                                    StringTable.LocalText350(), string.Empty);
            try
            {
                // An empty list triggers a load on every call, so while the file is missing or
                // yields no elements, each lookup repeats the search and the read.
                if (this.ReturnCodesList.Count == 0)
                {
                    this.LoadReturnCodes();
                }

                if (this.ReturnCodesList.Count != 0 && errorCode != null)
                {
                    // string.Compare without options compares case-sensitively under the current
                    // culture, and a result of 0 counts as a match.
                    returnCode = ReturnCodesList.FirstOrDefault(b => string.Compare(b.Code, errorCode) == 0);

                    if (returnCode == null)
                    {
                        // When no entry matches, a record with a fixed code from the string table
                        // replaces the null, so callers never get null, but the requested code is
                        // not kept in it.
                        returnCode = new ReturnCode(StringTable.LocalText351(),
                                                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }

                    CDXCmnData.GetInstance().LogOut.Dbg1(55710, string.Format(StringTable.LocalText352(), returnCode.Code));
                }
            }
            catch (Exception ex)
            {
                // Exceptions from loading, such as malformed XML, are logged with this method's
                // name, and the caller still gets whatever returnCode held at that point.
                CDXCmnData.GetInstance().LogOut.Error(555710,
                    string.Format(StringTable.LocalText353(), System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex.Message));
            }
            return returnCode;
        }

        /// <summary>
        /// Parses the code to remove any unnecessary elements from return codes fro BCResult -> CDXResult -> BridgeResult -> Client Desc
        /// </summary>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public static string ParseInternalReturnCode(string returnCode)
        {
            // Keeps the first character, then six characters starting at index 3. For example,
            // "A12345678X" gives "A" + "345678" = "A345678". Input shorter than nine characters
            // makes Substring throw ArgumentOutOfRangeException.
            string parsedCode = string.Empty;
            string firstElement = returnCode.Substring(0, 1);
            parsedCode = returnCode.Substring(3, 6);
            return firstElement + parsedCode;
        }
    }
}
