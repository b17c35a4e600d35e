/*
 * Holds a fixed table that maps string names to GUIDs. The constructor builds it once from
 * StringTable entries, and callers read it through GetGuid or the Guids property. Both the names
 * and the GUID text come from StringTable, so the table's content is set there and not here.
 * GetGuid is a plain lookup that throws, rather than returning a default, when a name is unknown.
 */
using System;
using System.Collections.Generic;
using App.Text;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Implements IToolGuids. Each instance builds its own table, and each construction parses
    /// every entry again.
    /// </summary>
    public class ToolGuids : IToolGuids
    {
        /// <summary>
        /// Keyed with the default string comparer, so lookups are ordinal and case-sensitive.
        /// </summary>
        private readonly Dictionary<string, Guid> guids;
        /// <summary>
        /// Returns the same dictionary instance rather than a copy, so entries added or removed
        /// through it are seen by later GetGuid calls.
        /// </summary>
        public Dictionary<string, Guid> Guids => guids;

        public ToolGuids()
        {
            // The collection initializer calls Add for each pair, so two equal name strings would
            // make construction throw, and Guid.Parse throws on any value that is not valid GUID
            // text. Values may repeat: Literal70, Literal72 and Literal74 are each parsed for two
            // different names. Several names therefore resolve to the same GUID, and the table
            // cannot be inverted one-to-one.
            guids = new Dictionary<string, Guid> { { StringTable.Literal39(), Guid.Parse(StringTable.Literal40()) }, { StringTable.Literal41(), Guid.Parse(StringTable.Literal42()) }, { StringTable.Literal43(), Guid.Parse(StringTable.Literal44()) }, { StringTable.Literal45(), Guid.Parse(StringTable.Literal46()) }, { StringTable.Literal47(), Guid.Parse(StringTable.Literal48()) }, { StringTable.Literal49(), Guid.Parse(StringTable.Literal50()) }, { StringTable.Literal51(), Guid.Parse(StringTable.Literal52()) }, { StringTable.Literal53(), Guid.Parse(StringTable.Literal54()) }, { StringTable.Literal55(), Guid.Parse(StringTable.Literal56()) }, { StringTable.Literal57(), Guid.Parse(StringTable.Literal58()) }, { StringTable.Literal59(), Guid.Parse(StringTable.Literal60()) }, { StringTable.Literal61(), Guid.Parse(StringTable.Literal62()) }, { StringTable.Literal63(), Guid.Parse(StringTable.Literal64()) }, { StringTable.Literal65(), Guid.Parse(StringTable.Literal66()) }, { StringTable.Literal67(), Guid.Parse(StringTable.Literal68()) }, { StringTable.Literal69(), Guid.Parse(StringTable.Literal70()) }, { StringTable.Literal71(), Guid.Parse(StringTable.Literal72()) }, { StringTable.Literal73(), Guid.Parse(StringTable.Literal74()) }, { StringTable.Literal75(), Guid.Parse(StringTable.Literal76()) }, { StringTable.Literal77(), Guid.Parse(StringTable.Literal78()) }, { StringTable.Literal79(), Guid.Parse(StringTable.Literal80()) }, { StringTable.Literal81(), Guid.Parse(StringTable.Literal82()) }, { StringTable.Literal83(), Guid.Parse(StringTable.Literal72()) }, { StringTable.Literal84(), Guid.Parse(StringTable.Literal85()) }, { StringTable.Literal86(), Guid.Parse(StringTable.Literal87()) }, { StringTable.Literal88(), Guid.Parse(StringTable.Literal89()) }, { StringTable.Literal90(), Guid.Parse(StringTable.Literal91()) }, { StringTable.Literal92(), Guid.Parse(StringTable.Literal93()) }, { StringTable.Literal94(), Guid.Parse(StringTable.Literal95()) }, { StringTable.Literal96(), Guid.Parse(StringTable.Literal97()) }, { StringTable.Literal98(), Guid.Parse(StringTable.Literal99()) }, { StringTable.Literal100(), Guid.Parse(StringTable.Literal101()) }, { StringTable.Literal102(), Guid.Parse(StringTable.Literal103()) }, { StringTable.Literal104(), Guid.Parse(StringTable.Literal105()) }, { StringTable.Literal106(), Guid.Parse(StringTable.Literal107()) }, { StringTable.Literal108(), Guid.Parse(StringTable.Literal109()) }, { StringTable.Literal110(), Guid.Parse(StringTable.Literal74()) }, { StringTable.Literal111(), Guid.Parse(StringTable.Literal112()) }, { StringTable.Literal113(), Guid.Parse(StringTable.Literal114()) }, { StringTable.Literal115(), Guid.Parse(StringTable.Literal70()) }, { StringTable.Literal116(), Guid.Parse(StringTable.Literal117()) }, { StringTable.Literal118(), Guid.Parse(StringTable.Literal119()) }, { StringTable.Literal120(), Guid.Parse(StringTable.Literal121()) }, { StringTable.Literal122(), Guid.Parse(StringTable.Literal123()) }, { StringTable.Literal124(), Guid.Parse(StringTable.Literal125()) }, { StringTable.Literal126(), Guid.Parse(StringTable.Literal127()) }, { StringTable.Literal128(), Guid.Parse(StringTable.Literal129()) }, { StringTable.Literal130(), Guid.Parse(StringTable.Literal131()) }, { StringTable.Literal132(), Guid.Parse(StringTable.Literal133()) }, { StringTable.Literal134(), Guid.Parse(StringTable.Literal135()) }, { StringTable.Literal136(), Guid.Parse(StringTable.Literal137()) }, { StringTable.Literal138(), Guid.Parse(StringTable.Literal139()) }, { StringTable.Literal140(), Guid.Parse(StringTable.Literal141()) }, { StringTable.Literal142(), Guid.Parse(StringTable.Literal143()) }, { StringTable.Literal144(), Guid.Parse(StringTable.Literal145()) }, { StringTable.Literal146(), Guid.Parse(StringTable.Literal147()) }, { StringTable.Literal148(), Guid.Parse(StringTable.Literal149()) }, { StringTable.Literal150(), Guid.Parse(StringTable.Literal151()) }, { StringTable.Literal152(), Guid.Parse(StringTable.Literal153()) } };
        }

        /// <summary>
        /// Resolves a name to its GUID; a null name makes TryGetValue throw ArgumentNullException
        /// before any lookup.
        /// </summary>
        public Guid GetGuid(string name)
        {
            if (guids.TryGetValue(name, out var value))
                return value;
            // An unknown name throws KeyNotFoundException, whose message is the StringTable prefix
            // followed by the requested name, so the error shows which name was missing.
            throw new KeyNotFoundException(StringTable.Literal154() + name);
        }
    }
}
