using System.Collections.Generic;
using App.Strings;

namespace IXVEVO.CDX.Utils.MgrTran
{
    /// <summary>
    /// Class holds constants created to mimic an object for translation management.  Language keys (culture codes) and
    /// their native translation.
    /// </summary>
    /// <remarks>NOTE: The dictionary is case sensitive.  The culture codes are keys case sensitive.</remarks>
    static public class TranslationData
    {
        /// <summary>Tr File to be created if not found</summary>
        public const string newContentFileName = "TRStrings.resx";
        /// <summary>Tr Tileta file to be opened for the full list of all used translations</summary>
        public const string fullContentFileName = "FullContent.resx";
        /// <summary>File that does not contain any content</summary>
        public const string emptyResource = "Data.Empty.resw";
        /// <summary>Value used for localization to identify the default big chunk of translation strings to use</summary>
        public const string localizedReource = @"Resources.TRStrings";

        /// <summary>
        /// Current IXVEVO supported languages.
        /// </summary>
        static public Dictionary<string, string> SupportedLanguages = new Dictionary<string, string>()
        {
            { EncodedStrings.Text71(), EncodedStrings.Text72() },
            { EncodedStrings.Text73(), EncodedStrings.Text74() },
            { EncodedStrings.Text75(), EncodedStrings.Text76() },
            { EncodedStrings.Text77(), EncodedStrings.Text78() },
            { EncodedStrings.Text79(), EncodedStrings.Text80() },
            { EncodedStrings.Text81(), EncodedStrings.Text82() },
            { EncodedStrings.Text83(), EncodedStrings.Text84() },
            { EncodedStrings.Text85(), EncodedStrings.Text86() },
            { EncodedStrings.Text87(), EncodedStrings.Text88() },
            { EncodedStrings.Text89(), EncodedStrings.Text90() },
            { EncodedStrings.Text91(), EncodedStrings.Text92() },
            { EncodedStrings.Text93(), EncodedStrings.Text94() },
            { EncodedStrings.Text95(), EncodedStrings.Text96() },
            { EncodedStrings.Text97(), EncodedStrings.Text98() },
            { EncodedStrings.Text99(), EncodedStrings.Text100() },
            { EncodedStrings.Text101(), EncodedStrings.Text102() },
            { EncodedStrings.Text103(), EncodedStrings.Text104() },
            { EncodedStrings.Text105(), EncodedStrings.Text106() },
            { EncodedStrings.Text107(), EncodedStrings.Text108() },
            { EncodedStrings.Text109(), EncodedStrings.Text110() },
            { EncodedStrings.Text111(), EncodedStrings.Text112() },
            { EncodedStrings.Text113(), EncodedStrings.Text114() },
            { EncodedStrings.Text115(), EncodedStrings.Text116() },
            { EncodedStrings.Text117(), EncodedStrings.Text118() },
            { EncodedStrings.Text119(), EncodedStrings.Text120() },
            { EncodedStrings.Text121(), EncodedStrings.Text122() },
            { EncodedStrings.Text123(), EncodedStrings.Text124() },
            { EncodedStrings.Text125(), EncodedStrings.Text126() },
            { EncodedStrings.Text127(), EncodedStrings.Text128() },
            { EncodedStrings.Text129(), EncodedStrings.Text130() },
            { EncodedStrings.Text131(), EncodedStrings.Text132() },
            { EncodedStrings.Text133(), EncodedStrings.Text134() },
            { EncodedStrings.Text135(), EncodedStrings.Text136() },
            { EncodedStrings.Text137(), EncodedStrings.Text138() },
            { EncodedStrings.Text139(), EncodedStrings.Text140() }
        };

        /// <summary>
        /// IXVEVO Supported Cultures=Languages for us and their coresponding cultures.
        /// </summary>
        static public Dictionary<string, string> CultureOverrides = new Dictionary<string, string>()
        {
            { EncodedStrings.Text141(), EncodedStrings.Text142() },
            { EncodedStrings.Text143(), EncodedStrings.Text142() },
            { EncodedStrings.Text144(), EncodedStrings.Text139() },
            { EncodedStrings.Text145(), EncodedStrings.Text137() },
            { EncodedStrings.Text146(), EncodedStrings.Text139() },
            { EncodedStrings.Text147(), EncodedStrings.Text139() },
            { EncodedStrings.Text148(), EncodedStrings.Text137() },
            { EncodedStrings.Text149(), EncodedStrings.Text137() },
            { EncodedStrings.Text150(), EncodedStrings.Text139() }
        };
    }
}
