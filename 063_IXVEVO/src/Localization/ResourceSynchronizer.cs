/*
 * Builds translation resource files for a set of cultures from an embedded neutral string table
 * and an empty .resw template. Synchronize runs first: it fills the value-to-name lookup from the
 * project's empty resource, makes sure the new-content and full-content files exist, and resets
 * one TRStrings<culture>.resx for each culture that has its own satellite resource set. Each
 * AddTranslation call then records the pair in the full list. If the neutral table lacks the
 * value, the pair is queued as new content; otherwise each culture's existing translation is
 * copied into that culture's file. SaveContent finally writes the queued values into the two
 * content files.
 */
using System;
using IXVEVO.Vision.Utils.Logging;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Linq;
using System.Resources;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Microsoft.Extensions.Logging;

// created for backend translation process
namespace Localization
{
    class ResourceSynchronizer
    {
        /// <summary>
        /// Shared by all instances. The plain constructor creates a file logger only when none is
        /// set yet, and the factory constructor replaces it after that chained call.
        /// </summary>
        private static Microsoft.Extensions.Logging.ILogger _logger;
        
        /// <summary>
        /// Created on first use by IsCurrentValue and reused afterwards.
        /// </summary>
        ResourceManager ResourceMrg;
        
        /// <summary>
        /// Stays null until GetTranslatableCultures fills it. That list is then reused for the life
        /// of the instance, so cultures whose satellite resources appear later are not picked up.
        /// </summary>
        List<CultureInfo> supportedCultures = null;
        private string projectPath;
        private string testName;
        /// <summary>
        /// Holds only the file name part of the constructor argument. Synchronize and
        /// VerifyTranslation overwrite it with per-culture file names as they go.
        /// </summary>
        private string resourceName;       

        public ResourceSynchronizer(string projectPath, string testName, ILoggerFactory loggerFactory, string resourceName = "Resources.TRStrings") : 
            this(projectPath, testName, resourceName)
        {
            _logger = loggerFactory.CreateLogger<ResourceSynchronizer>();
        }

        private string newContentFile = "";
        private string fullContentFile = "";
        /// <summary>
        /// Maps a resource value's text to its entry name; LoadXmlEntries fills it.
        /// </summary>
        private Dictionary<string, string> reverseLookup = new Dictionary<string, string>();

        /// <summary>
        /// Pairs whose value is absent from the neutral table; SaveContent writes them to
        /// newContentFile.
        /// </summary>
        private Dictionary<string, string> newContent = new Dictionary<string, string>();
        /// <summary>
        /// Every pair passed to AddTranslation; SaveContent writes them to fullContentFile.
        /// </summary>
        private Dictionary<string, string> fullContent = new Dictionary<string, string>();

        public ResourceSynchronizer(string projectPath, string testName, string resourceName = "Resources.TRStrings")
        {
            if (_logger is null)
            {
                _logger = new CDXCore.VisionLoggerWrapper(new LoggerEngine("AcceTranslator", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\IXVEVO\Track Assembly In POS\logFiles", IXVEVO.CDX.Utils.MgrTran.RtnCMgrTrans.Code));
            }
            this.projectPath = projectPath;
            // projectPath is joined by plain concatenation, so it needs a trailing separator:
            // "C:\proj\" gives "C:\proj\Data\TRStrings.resx".
            newContentFile = this.projectPath + @"Data\TRStrings.resx";
            fullContentFile = this.projectPath + @"Data\FullContent.resx";
            this.testName = testName;
            this.resourceName = System.IO.Path.GetFileName(resourceName);
        }

        public void InitializeFiles(string language)
        {
            // The two calls write the embedded empty template to "<language>\Ignored" and
            // "<language>\Edited", relative to the working directory. They create the language
            // folder and overwrite any file already there.
            _logger.LogDebug("Doing nothing");
            CopyEmbeddedResource(language + @"\Ignored");
            CopyEmbeddedResource(language + @"\Edited");
        }

        /// <summary>
        /// Returns true, not false, when the neutral resource set has no entry for the key or the
        /// lookup throws; AddTranslation treats true as new content.
        /// </summary>
        private bool IsCurrentValue(string key)
        {
            _logger.LogTrace("Entered");
            bool failed = false;

            try
            {
                // The lookup below uses the invariant culture (empty name) with parent fallback
                // off, so it reads only the neutral resources of the embedded TRStrings table.
                if (ResourceMrg is null)
                {
                    ResourceMrg = new ResourceManager(@"AcceTranslator.Data.TRStrings", System.Reflection.Assembly.GetExecutingAssembly());
                }
                // look up will fail if the key has been changed or added
                var test = ResourceMrg.GetResourceSet(System.Globalization.CultureInfo.CreateSpecificCulture(""), true, false).GetString(key);
                if (test is null)
                    failed = true;
            }
            catch (Exception e) {
                _logger.LogError("Error " + e.Message);
                failed = true;
            }
            return failed;
        }

        private bool AddToNewContentList(string key, string value)
        {
            _logger.LogTrace("Entered");
            bool passed = true;

            try
            {
                // Dictionary.Add throws on a repeated or null key. The catch logs it and the
                // method returns false, so the first value stored for a key is kept.
                newContent.Add(key, value);
            }
            catch (Exception e)
            {
                _logger.LogError("AddToNewContent failed for " + e.Message);
                passed = false;
            }
            return passed;
        }

        private bool AddToFullContentList(string key, string value)
        {
            _logger.LogTrace("Entered");
            bool passed = true;

            try
            {
                // Same rule as AddToNewContentList: a repeated key keeps its first value and the
                // method returns false.
                fullContent.Add(key, value);
            }
            catch (Exception e)
            {
                _logger.LogError("AddToFullContent failed for " + e.Message);
                passed = false;
            }
            return passed;
        }

        private List<CultureInfo> GetTranslatableCultures()
        {
            _logger.LogTrace("Entered");

            if (supportedCultures != null)
            {
                return supportedCultures;
            }

            supportedCultures = new List<CultureInfo>();
            string errorMsg = "";

            // initialize this to check for the desired culture.  use the default culture to avoid exceptions (default = "en-US")
            ResourceManager TestingResourceMrg = new ResourceManager(@"AcceTranslator.Data.TRStrings", System.Reflection.Assembly.GetExecutingAssembly());

            // Every culture known to the runtime is tried. The invariant culture (empty name) and
            // en-US are skipped, and a culture is kept only when its own satellite set exists,
            // since parent fallback is off.
            foreach (CultureInfo cult in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // lets capture all cultures defined in the CultureInfo class that have translations to get a comprehensive list
                // test for a valid culture
                if (cult.ToString().Length > 0)
                {
                    // don't test the default culture.  no translation needed
                    if (!cult.Equals(CultureInfo.CreateSpecificCulture("en-US")))
                    {
                        // resource names are associated with the current ui culture so this check for the culture type being tested
                        try
                        {
                            ResourceSet set = TestingResourceMrg.GetResourceSet(cult, true, false);
                            if (set != null)
                            {
                                // Additions and exclusions are gathered into one text and logged
                                // together at error level.
                                errorMsg += "\nadded " + cult.NativeName
                                    + " using " + cult.EnglishName
                                    + " using "
                                    + cult.Name;
                                supportedCultures.Add(cult);
                            }
                        }
                        catch (CultureNotFoundException ex1)
                        {
                            errorMsg += "\nExcluded Culture: " + cult.Name + ": " + ex1.Message;
                        }
                    }
                }
            }
            if (errorMsg.Length > 0) _logger.LogError(errorMsg);
            return supportedCultures;
        }

        #region Build Resource Lists
        /// <summary>
        /// Must run before AddTranslation and SaveContent. It fills reverseLookup and creates the
        /// files that AddXmlEntry later loads, and AddXmlEntry throws on a missing file.
        /// </summary>
        public void Synchronize()
        {
            _logger.LogTrace("Entered");
            // create a list with the resource file names needed for translating
            resourceName = @"Data\Empty.resw";

            // Fills reverseLookup, which VerifyTranslation indexes by value; a value missing from
            // it is reported there as a missing translation.
            LoadXmlEntries(projectPath + @"Data\" + resourceName, this.reverseLookup);

            // create a resource file with no entries for each suppoted language
            CreateOrUpdateResourceFile(this.newContentFile);
            CreateOrUpdateResourceFile(this.fullContentFile);

            foreach (var cult in GetTranslatableCultures())
            {
                // Each culture file is overwritten with the empty template, so translations
                // written in earlier runs are dropped; for example, fr-FR gives projectPath +
                // "Data\TRStringsfr-FR.resx".
                resourceName = "TRStrings" + cult.ToString() + ".resx";
                string localizedResourceFile = projectPath + @"Data\" + resourceName;
                CopyEmbeddedResource(localizedResourceFile);
            }
        }

        /// <summary>
        /// Returns false if any culture lacks a non-empty translation of value. For each culture
        /// that has one, the translation is appended to that culture's file under the name
        /// reverseLookup holds for value.
        /// </summary>
        bool VerifyTranslation(string lutKey, string value)
        {
            _logger.LogTrace("Entered");
            bool ok = true;

            foreach (var cult in GetTranslatableCultures())
            {
                resourceName = "TRStrings" + cult.ToString() + ".resx";

                ResourceManager CheckResourceMrg = new ResourceManager(@"AcceTranslator.Data.TRStrings", System.Reflection.Assembly.GetExecutingAssembly());

                string testVal;
                // An unknown value leaves the name blank in this message; the lookup inside the
                // try block then reports it as missing.
                string progressMsg = testName + " " + cult.ToString() + " " + (reverseLookup.TryGetValue(value, out var lookupName) ? lookupName : "") + " " + value;
                string localizedResourceFile = projectPath + @"Data\" + resourceName;

                try
                {
                    // A null result makes the Length check throw, and a value missing from
                    // reverseLookup makes the indexer throw; both land in the catch and count as a
                    // missing translation.
                    testVal = CheckResourceMrg.GetResourceSet(cult, true, false).GetString(value);
                    if (testVal.Length == 0)
                    {
                        Console.WriteLine(progressMsg);
                        ok = false;
                    }
                    else
                        AddXmlEntry(localizedResourceFile, reverseLookup[value], testVal);
                }
                catch
                {
                    Console.WriteLine(progressMsg);
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Appends a data element with a name attribute and a value child, unless some existing
        /// value element's text already equals key; the comparison is case sensitive. A missing or
        /// malformed file throws to the caller.
        /// </summary>
        public void AddXmlEntry(string resourcePath, string key, string value)
        {

            _logger.LogTrace("Entered");
            //XMLDocument properties
            XmlDocument XMLDoc = new XmlDocument();
            XMLDoc.Load(resourcePath);
            foreach (XmlNode node in XMLDoc.SelectNodes("/root/data/value"))
                if (node.InnerText.Equals(key))
                    return;

            XMLDoc.PreserveWhitespace = true;
            XmlNode Root = XMLDoc.DocumentElement;

            //Create the element
            XmlNode NewNode = XMLDoc.CreateElement("data");
            XmlAttribute NewAtt = XMLDoc.CreateAttribute("name");
            NewAtt.Value = key;
            NewNode.Attributes.Append(NewAtt);

            XmlNode NewNodeValue = XMLDoc.CreateElement("value");
            NewNodeValue.InnerText = value;

            NewNode.AppendChild(NewNodeValue);
            Root.AppendChild(NewNode);

            //Save the file
            XMLDoc.Save(resourcePath);
        }

        /// <summary>
        /// Copies the embedded Empty.resw template to resourcePath, creating the folder and
        /// truncating any existing file. A path without a folder part makes CreateDirectory throw.
        /// </summary>
        public void CopyEmbeddedResource(string resourcePath)
        {
            _logger.LogTrace("Entered");
            using (System.IO.Stream input = GetType().Assembly.GetManifestResourceStream("AcceTranslator.Data.Empty.resw"))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(resourcePath));
                using (Stream output = File.Open(resourcePath, FileMode.Create))
                {
                    input.CopyTo(output);
                }
            }

        }

        /// <summary>
        /// Writes a binary .resources file with no entries; Close is what produces the file.
        /// </summary>
        private void CreateNewResourceFile2(string resourcePath)
        {
            ResourceWriter writer = new ResourceWriter(resourcePath);
            writer.Close();
        }

        /// <summary>
        /// Entries are deduplicated by value, ignoring case, and the first one wins: with "Save"
        /// then "save", the second is printed as rejected and not added. A data element without a
        /// name attribute or value element throws.
        /// </summary>
        public void LoadXmlEntries(string resourcePath, Dictionary<string, string> reverseLookup)
        {
            _logger.LogTrace("Entered");
            // make sure we start with an empty list
            Dictionary<string, string> hash = new Dictionary<string, string>();

            // The caller's dictionary is cleared in place, so its previous content is lost even if
            // loading then throws.
            reverseLookup.Clear();

            var myData = from itm in XElement.Load(resourcePath).Elements("data")
                         select itm;

            foreach (XElement item in myData)
            {
                string rkey = item.Attribute("name").Value.ToString();
                string rval = item.Element("value").Value.ToString();
                if (hash.ContainsKey(rval.ToLower()))
                    { Console.WriteLine("Rejecting " + rval); }
                else
                {
                    hash.Add(rval.ToLower(), rval);
                    reverseLookup.Add(rval, rkey);
                }
            }
        }
        #endregion

        #region Process Resource file to create translation list
        /// <summary>
        /// A key containing a slash stops processing with an exception. Otherwise the pair always
        /// goes into the full list. It then goes into the new list when the neutral table lacks the
        /// value; if not, each culture's translation is checked and copied.
        /// </summary>
        public bool AddTranslation(string key, string value)
        {
            _logger.LogTrace("Entered");
            bool passed = false;
            if (key.Contains("/"))
            {
                Console.WriteLine("Value for key \"" + key + "\" contains html tag \".  Code error - needs to be fixed.");
                Console.WriteLine("Processing stopped");
                throw new Exception("Reference to outdated function - contact IT for support");
            }
            AddToFullContentList(key, value);

            if (IsCurrentValue(value))
            {
                passed = AddToNewContentList(key, value);
            }
            else
            {
                // go through each supported culture and check for an existing translation
                passed = VerifyTranslation(key, value);
            }
            return passed;
        }

        /// <summary>
        /// Both files receive each stored value as its own name and text. The dictionary keys are
        /// not written, and AddXmlEntry skips values already present.
        /// </summary>
        public void SaveContent()
        {
            _logger.LogTrace("Entered");
            foreach (KeyValuePair<string, string> entry in newContent)
            {
                AddXmlEntry(newContentFile, entry.Value, entry.Value);
            }

            foreach (KeyValuePair<string, string> entry in fullContent)
            {
                AddXmlEntry(fullContentFile, entry.Value, entry.Value);
            }
        }
        #endregion


        #region Helper Routines

        /// <summary>
        /// Unlike LoadXmlEntries, this maps name to value and does not deduplicate, so a repeated
        /// name throws ArgumentException.
        /// </summary>
        public Dictionary<string, string> ReadXmlEntries(string resourcePath)
        {
            _logger.LogTrace("Entered");
            Dictionary<string, string> grabbedInfo = new Dictionary<string, string>();

            var myData = from itm in XElement.Load(resourcePath).Elements("data")
                         select itm;

            foreach (XElement item in myData)
            {
                string rKey = item.Attribute("name").Value.ToString();
                string rVal = item.Element("value").Value.ToString();
                grabbedInfo.Add(rKey, rVal);

            }
            return grabbedInfo;
        }

        /// <summary>
        /// A missing file is created from the template. An existing one is left unchanged, though
        /// loading it and reading each entry makes malformed XML or an incomplete data element
        /// throw here.
        /// </summary>
        private void CreateOrUpdateResourceFile(string resourcePath)
        {
            _logger.LogTrace("Entered");
            if (!File.Exists(resourcePath))
            {
                CopyEmbeddedResource(resourcePath);
            }

            else
            {
                var myData = from itm in XElement.Load(resourcePath).Elements("data")
                             select itm;

                foreach (XElement item in myData)
                {
                    string rKey = item.Attribute("name").Value.ToString();
                    string rVal = item.Element("value").Value.ToString();
                }
            }
        }

        #endregion

    }
}
