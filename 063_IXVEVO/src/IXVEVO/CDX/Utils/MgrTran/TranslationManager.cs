using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using IXVEVO.Vision.Utils.Logging;
using CDXCore.Interfaces;
using System.IO;
using System.Xml.Linq;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using CDXCore.Exceptions;
using CDXCore;

namespace IXVEVO.CDX.Utils.MgrTran
{
    /// <summary>
    /// Static state means the language, culture and ResourceManager are shared by every instance in
    /// the process.
    /// </summary>
    public class TranslationManager : ITranslationManager
    {
        /// <summary>
        /// Each constructor replaces this shared logger, so the last instance created decides where
        /// all logging goes.
        /// </summary>
        private static Microsoft.Extensions.Logging.ILogger _logger;
        public TranslationManager(ILoggerFactory loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<TranslationManager>();
        }
        public TranslationManager(IXVEVO.Vision.Utils.Logging.ILogger logger)
        {
            _logger = new CDXCore.VisionLoggerWrapper(logger);
        }

        public TranslationManager()
        {
            _logger = new CDXCore.VisionLoggerWrapper(new LoggerEngine("tranmgr.exe", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\IXVEVO\Track Assembly In POS\logFiles", RtnCMgrTrans.Code));
        }

        // Define a file to use for localization.
        // format is namespace.filename ... example: "Utils.TranManager.Resources.TranFile"
        // the filename comes from the resources section of the project properties
        private const string defaultLanguage = "en-US";
        static private string localizedResource = @"Utils.TranManager.Resources.TranFile";
        static private ResourceManager rsManager = null;
        /// <summary>
        /// Read once at type initialization; later changes to CurrentUICulture do not update it.
        /// </summary>
        static private string activeLanguage = System.Globalization.CultureInfo.CurrentUICulture.Name;
        static private CultureInfo resourceCulture = new CultureInfo(activeLanguage);

        /// <summary>
        /// Gets and sets the <see cref="TranslationManager.ActiveLanguage"/> UI culture.
        /// </summary>    
        /// <example>
        /// This example shows how to get and set the current culture.
        /// <code>    
        /// // Setting the culture to US English.
        /// TranslationManager.ActiveLanguage = "en-US";
        /// 
        /// // Returning the current culture as a string.
        /// string cult = TranslationManager.ActiveLanguage;
        /// </code>
        /// </example>
        static public string ActiveLanguage
        {
            get { return activeLanguage; }
            // The CultureInfo constructor throws on an unknown culture name, leaving
            // activeLanguage already changed but resourceCulture unchanged.
            set
            {
                activeLanguage = value;
                resourceCulture = new CultureInfo(activeLanguage);
            }
        }

        /// <summary>
        /// Sets the active language to the supported language whose native name matches the input.
        /// Falls back to US English when no supported language matches.
        /// </summary>
        static public void SetActiveLanguageBasedOnNativeName(string nativeName)
        {
            var results = GetSupportedLanguages();
            // Uses the ActiveLanguage setter so resourceCulture is rebuilt too.
            ActiveLanguage = DEFAULTENGLISH;
            foreach (var current in results)
            {
                var result = current.Value == nativeName;
                if (result)
                {
                    ActiveLanguage = current.Key;
                    return;
                }
            }
            
        }



        static public Dictionary<string, string> GetSupportedLanguages()
        {
            return TranslationData.SupportedLanguages;

        }

        /// <summary>
        /// Get a ResourceManager that is associated with the current resource file and specific locale
        /// </summary>
        /// <example>
        /// <code>
        /// // Getting the culture-specific resource file.
        /// var rd = ResourceManager;
        /// </code>
        /// </example>
        /// <remarks>
        /// Assumption here is that every resource file will be associated with a specific langage and that the file name suffix
        /// will identify that language
        /// The name of the resource file is supplied in the Resources portion of the project and is used to define the
        /// class that will hold the resources when the code is generated.
        /// <br/><br/>
        /// </remarks>
        static private ResourceManager ResourceManager
        {
            // On failure this returns null, and callers dereference it without a check.
            get
            {
                // the ResourceManager is only defined once and cached for performance.
                if (rsManager == null)
                {
                    try
                    {
                        // Resets resourceCulture from ActiveLanguage, discarding any value
                        // assigned through Culture beforehand.
                        resourceCulture = new CultureInfo(ActiveLanguage);
                        rsManager = new ResourceManager(localizedResource, System.Reflection.Assembly.GetExecutingAssembly());
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("ResourceManager.init. Error " + e.Message);
                    }
                }
                return rsManager;
            }
        }

        /// <summary>
        /// Governs the current language being handled by the TranslationManager class
        /// </summary>
        /// <example>
        /// <code>
        /// // Setting the culture to US English.
        /// TranslationManager.Culture = new CultureInfo("en-US");
        /// 
        /// // Returning the current culture.
        /// System.Globalization.CultureInfo cult = TranslationManager.Culture;
        /// </code>
        /// </example>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        static public CultureInfo Culture
        {
            // Independent of ActiveLanguage; setting this does not change the language string used
            // by GetLocalizedContent.
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private const string DEFAULTENGLISH = "en-US";

        /// <summary>
        /// Get a list of culture dependent resource over-rides
        /// </summary>
        /// <example>
        /// <code>
        /// // Get a list of the resources for the current resource file and culture selection
        /// var list = TranslationManager.GetLocalizedContent();
        /// </code>
        /// </example>
        static public Dictionary<string, string> GetLocalizedContent()
        {
            _logger.LogTrace("Entered");

            ResourceManager rd = ResourceManager;
            System.Resources.ResourceSet rs = null;
            string language = DEFAULTENGLISH;
            language= ActiveLanguage;

            _logger.LogDebug($"Returning localized resources for culture {language}");


            try
            {
                // test if the engine culture is valid by trying a call to retrieve the culture specific messages
                if (string.IsNullOrEmpty(language))
                {
                    rs = rd.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
                }
                else
                {
                    // tryParents is true, so a culture without its own file falls back to its
                    // parent and then the neutral resources.
                    rs = rd.GetResourceSet(System.Globalization.CultureInfo.CreateSpecificCulture(language), true, true);

                }
            }            
            catch (Exception ex)
            {
                _logger.LogError($"language {language} appears to be invalid.  Error: \"{ex.Message}\"");
                _logger.LogError("Setting culture to default");
                // This retry is outside any try, so a failure here propagates to the caller.
                rs = rd.GetResourceSet(System.Globalization.CultureInfo.CreateSpecificCulture(DEFAULTENGLISH), true, true);
            }
            return Reader(rs);
        }

        /// <summary>
        /// A null set throws here; duplicate keys cannot occur because a resource set's keys are
        /// unique.
        /// </summary>
        static private Dictionary<string, string> Reader(ResourceSet rs)
        {
            _logger.LogTrace("Entered");

            // grabbed all the contents
            Dictionary<string, string> grabbed = new Dictionary<string, string>();
            foreach (DictionaryEntry entry in rs)
            {
                grabbed.Add(entry.Key.ToString(), entry.Value.ToString());
            }
            return grabbed;
        }

        /// <summary>
        /// Empties an existing resource XML file
        /// </summary>
        /// <example>
        /// This example shows how to empty a resource xml file for storing translations
        /// <code>
        /// // Empty a file
        /// TranslationManager.EmptyResourceXMLFile(path);
        /// </code>
        /// </example>
        static public void EmptyResourceXMLFile(string path)
        {
            // Does nothing for a missing file; an existing file is truncated to zero length, which
            // is not loadable XML.
            _logger.LogTrace("Entered");

            string sFullXML = "";

            string retMsg = "";
            try
            {
                if (!File.Exists(path))
                {
                    retMsg = "Cannot create a new file: " + path + " does not exist";
                }
                else
                {
                    File.WriteAllText(path, sFullXML);
                }
            }
            catch (Exception ex)
            {
                retMsg = "Cannot create a new file " + path + ": " + ex.Message;
                _logger.LogError(retMsg);
            }
        }

        /// <summary>
        /// Adds a key combination to the XML file
        /// </summary>
        /// <example>
        /// This example shows how to add a key combo to a Resource xml file for storing translations
        /// <code>
        /// // Add an entry
        /// TranslationManager.AddToXML(path, key, value);
        /// </code>
        /// </example>
        static public void AddToXML(string resourcePath, string key, string value)
        {
            _logger.LogTrace("Entered");

            XmlDocument XMLDoc = new XmlDocument();
            // The call below never creates the file, so Load then throws and the error is only
            // logged.
            if (!File.Exists(resourcePath))
            {
                EmptyResourceXMLFile(resourcePath);
            }

            try
            {
                XMLDoc.Load(resourcePath);
                // The check compares existing values, not names, with the new key.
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
            catch (Exception ex)
            {
                _logger.LogError($"Unexpected Error - please contact support.  {ex.Message}");
            }
        }


        /// <summary>
        /// Gets the translated props for each supported language based on the input key value list
        /// </summary>
        /// <param name="keyVals">Key Value pair to translate</param>
        /// <param name="workPath">The CDX Config Work Path</param>
        /// <returns>TranslatedProps keyed by language</returns>
        static public Dictionary<string, List<KeyValuePair<string, string>>> GetTranslations(List<KeyValuePair<string, string>> keyVals, string workPath)
        {
            _logger.LogTrace("Entered");
            Dictionary<string, List<KeyValuePair<string, string>>> TranslatedProps = new Dictionary<string, List<KeyValuePair<string, string>>>();


            foreach (var item in TranslationData.SupportedLanguages.Keys)
            {
                List<KeyValuePair<string, string>> localized = new List<KeyValuePair<string, string>>();

                // Loaded once per language even though the result does not vary inside the loop.
                Dictionary<string, string> localizedTemp = GetLocalizedContent();
                _logger.LogTrace($"Checking localized translation strings count......{localizedTemp.Count}");

                foreach (var entity in keyVals)
                {
                    string trVal = entity.Value.ToString();
                    string displayString = trVal;
                    // Lookup is by the pair's value; unmatched values pass through unchanged.
                    if (localizedTemp.ContainsKey(entity.Value.ToString()))
                    {
                        displayString = localizedTemp[entity.Value.ToString()].ToString();
                    }
                    localized.Add(new KeyValuePair<string, string>(entity.Key, displayString));
                }
                TranslatedProps.Add(item, localized);
            }
            return TranslatedProps;
        }

        /// <summary>
        /// Gets a localized translation for a given message key in the current culture
        /// </summary>
        /// <param name="messageKey">lookup key</param>
        /// <returns>string DisplayMessage</returns>
        public string GetDisplayMessage(string messageKey)
        {
            _logger.LogTrace("Entered");
            _logger.LogDebug($"Looking up a localized resource with a culture of {resourceCulture.Name}");


            // Uses resourceCulture, which can differ from ActiveLanguage after Culture is assigned
            // directly.
            string localized = ResourceManager.GetString(messageKey, resourceCulture);
            if (localized == null)
            {
                if (messageKey != null && messageKey.Trim().Length > 0)
                {
                    // lets try to get the value from the file
                    localized = GetValueFromFile(messageKey);
                    _logger.LogDebug($"If empty ... localized value: {localized}");
                }
            }
            return localized;
        }

        /// <summary>
        /// Returns a dictionary with translations for a specified string.
        /// </summary>
        /// <param name="partialMessage">The portion of the a message to base the translation on.</param>
        /// <example>
        /// This example shows how to call the <see cref="GetMessagesThatContainPrefix"/> method
        /// in the <see cref="TranslationManager"/> class.
        /// <code>
        /// var list = translationManager.GetMessagesThatContainPrefix("failed");
        /// </code>
        /// </example>
        /// <returns>dictionary 'key' (the message key) and value (the translated value)</returns>
        public IDictionary<string, string> GetMessagesThatContainPrefix(string partialMessage)
        {
            _logger.LogTrace("Entered");

            // all portions of the message should be lower case - so lets set the expected input
            // cannot be sure that user will follow the rules
            string messageKey = partialMessage.ToLower();
            Dictionary<string, string> returnData = new Dictionary<string, string>();

            if (messageKey != null && messageKey.Trim().Length > 0)
            {
                var rd = GetLocalizedContent();

                // test to see if the localized list was actually loaded
                if (rd != null)
                {
                    // check to see if the key contains a portion of the string
                    foreach (KeyValuePair<string, string> entry in rd)
                    {
                        // Example: prefix "fail" matches "FailedSave" and "failure" but not "fai".
                        int prefixLength = messageKey.Length;
                        // check to see if the message to be localized is equal to or longer than the prefix
                        // no matching not possible if the key isn't longer
                        if (entry.Key.Length >= prefixLength && entry.Key.Substring(0, prefixLength).ToLower() == messageKey)
                        {
                            returnData.Add(entry.Key, entry.Value);
                            _logger.LogDebug($"Returning key {entry.Key}  value {entry.Value}");

                        }
                    }
                }
            }
            return returnData;
        }

        /// <summary>
        /// Returns a dictionary with default english messages that contain the search string
        /// </summary>
        /// <param name="partialMessage">The portion of the a message to base the translation on.</param>
        /// <example>
        /// This example shows how to call the <see cref="GetDefaultMessagesThatContainPrefix"/> method
        /// in the <see cref="TranslationManager"/> class.
        /// <code>
        /// var list = translationManager.GetDefaultMessagesThatContainPrefix("failed");
        /// </code>
        /// </example>
        /// <returns>dictionary 'key' (the message key) and value (the translated value)</returns>
        public IDictionary<string, string> GetDefaultMessagesThatContainPrefix(string partialMessage)
        {
            _logger.LogTrace("Entered");

            // all portions of the message should be lower case - so lets set the expected input
            // cannot be sure that user will follow the rules
            string messageKey = partialMessage.ToLower();
            Dictionary<string, string> returnData = new Dictionary<string, string>();

            Dictionary<string, string> intialReturnData = new Dictionary<string, string>();
            var intialRes = ResourceManager;


            if (messageKey != null && messageKey.Trim().Length > 0)
            {

                // Loaded even when messageKey is blank only if non-empty; ResourceManager is
                // fetched either way.
                intialReturnData = Reader(intialRes.GetResourceSet(System.Globalization.CultureInfo.CreateSpecificCulture(DEFAULTENGLISH), true, true));

                // test to see if the localized list was actually loaded
                if (intialReturnData != null)
                {
                    // check to see if the key contains a portion of the string
                    foreach (KeyValuePair<string, string> entry in intialReturnData)
                    {
                        int prefixLength = messageKey.Length;
                        // check to see if the message to be localized is equal to or longer than the prefix
                        // no matching not possible if the key isn't longer
                        if (entry.Key.Length >= prefixLength && entry.Key.Substring(0, prefixLength).ToLower() == messageKey)
                        {
                            returnData.Add(entry.Key, entry.Value);
                            _logger.LogDebug($"Returning key {entry.Key}  value {entry.Value}");

                        }
                    }
                }
            }
            return returnData;
        }

        /// <summary>
        /// Returns a list of all known message keys that contain a supplied segment (way to group)
        /// </summary>
        /// <param name="idPrefix">The first characters of a message used to identify a group of messages (segment).</param>
        /// <example>
        /// This example shows how to call the <see cref="GetMessageIDsWithPrefix"/> method
        /// in the <see cref="TranslationManager"/> class.
        /// <code>
        /// var list = TranslationManager.GetMessageIDsWithPrefix("failed");
        /// </code>
        /// </example>
        /// <remarks>
        /// Example prefix could be "copy" or "delete".
        /// </remarks>
        /// <returns>Enmerable list of strings (message keys)</returns>
        static public IList<string> GetMessageIDsWithPrefix(string idPrefix)
        {
            _logger.LogTrace("Entered");

            // all portions of the keys are lower case - so lets set the expected input to lower case
            // as we cannot be sure that the user will turn the case switch on
            string checkPrefix = idPrefix.ToLower();
            IList<string> grabbedKeys = new List<string>();

            if (!string.IsNullOrEmpty(checkPrefix))
            {
                // pull the file - it should already be loaded
                foreach (DictionaryEntry entry in ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true))
                {
                    // check to see if the key contains a portion of the string
                    if (((string)entry.Key).Length >= checkPrefix.Length && ((string)entry.Key).ToLower().Substring(0, checkPrefix.Length) == checkPrefix)
                    {
                        grabbedKeys.Add((string)entry.Key);
                        _logger.LogDebug($"Returning key {entry.Key}");
                    }
                }
            }
            return grabbedKeys;
        }

        /// <summary>
        /// Gets the default translation for a given message ... carryover from existing tool
        /// </summary>
        /// <param name="messageKey">lookup key</param>
        /// <returns>the translated message</returns>
        static private string GetValueFromFile(string messageKey)
        {
            _logger.LogTrace("Entered");
            string retval = messageKey;

            if (messageKey != null && messageKey.Trim().Length > 0)
            {
                var rd = GetLocalizedContent();

                // test to see if the localized list was actually loaded
                if (rd != null)
                {
                    if (rd.ContainsKey(messageKey))
                    {
                        rd.TryGetValue(messageKey, out retval);
                    }
                }
            }
            _logger.LogDebug($"Returning translated value: {retval}");

            return retval;
        }

        /// <summary>
        /// Gets or overrides the default resources defined for any given language 
        /// </summary>
        public string LocalizedResource
        {
            get { return localizedResource; }
            set
            { // we expect the name of the value to be filename plus namespace resource set 
              // example:  "Utils.TranManager.Resources.TranFile"
                if (!string.IsNullOrEmpty(value))
                    if (localizedResource != value)
                    {
                        localizedResource = value;
                        CreateRsManager(value);
                    }
            }

        }

        /// <summary>
        /// Internal routine used to initialize the active resource manager
        /// </summary>
        /// <param name="value">name of the resource set</param>
        static private void CreateRsManager(string value)
        {
            try
            {
                _logger.LogDebug($"LocalizedResource.set: {value}");

                resourceCulture = new CultureInfo(ActiveLanguage);
                rsManager = new ResourceManager(value, System.Reflection.Assembly.GetExecutingAssembly());
            }
            catch (Exception e)
            {
                _logger.LogError("ResourceManager.init. Error " + e.Message);
            }

        }
    }
}
