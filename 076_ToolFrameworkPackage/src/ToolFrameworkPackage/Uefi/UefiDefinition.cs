/*
 * Loads test definitions, keyed by name, from a JSON resource embedded in the assembly.
 * UefiTestDefinitions reads and deserializes that resource in its constructor, then gives every
 * entry the same localize context. Each entry picks its Name and Description from Information
 * through the _languages mapping of the context's Language, falling back when no localizer or
 * matching entry exists. LookupCodeByName returns a stored entry with its code, or a new
 * unlocalized definition.
 */
namespace ToolFrameworkPackage.Uefi;
using System.Collections.Generic;
using static ary.auo;
using System.Reflection;
using System.IO;
using System;
using static System.IO.Directory;
using static System.IO.Path;
using Newtonsoft.Json;

public class UefiTestDefinition : IUefiTestDefinition
{
    private ILocalizeContext? localize;
    /// <summary>
    /// Maps a localize context's Language to the key used in Information; Name and Description
    /// index this map directly, so once a localizer is set its Language must be one of these keys.
    /// </summary>
    private static readonly Dictionary<string, string> _languages = new Dictionary<string, string>
    {
        {jj.M, AT.Q },
        {jj.N, AT.R },
        {jr.M, AT.S },
        {jr.N, AT.T },
        {js.M, AT.U },
        {js.N, AT.V },
        {jt.M, AT.W },
        {jt.N, AT.X },
        {jB.M, AT.Y },
        {jB.N, AT.Z },
        {jw.M, AT.AA },
        {js.O, AT.AB },
        {jx.M, AT.AC },
        {jx.N, AT.AD },
        {jo.M, AT.AE },
        {js.P, AT.AF },
        {jy.M, AT.AG },
        {jy.N, AT.AH },
        {jz.M, AT.AI },
        {jz.N, AT.AJ },
        {jA.M, AT.AK },
        {jA.N, AT.AL },
        {ju.M, AT.AM },
        {ju.N, AT.AN },
        {jp.M, AT.AO },
        {jp.N, AT.AP },
        {jv.M, AT.AQ },
        {jv.N, AT.AR },
    };

    [JsonIgnore]
    public string Name => localize != null
                                ? Information.ContainsKey(_languages[localize.Language])
                                    ? Information[_languages[localize.Language]].Name
                                    : Signature
                                : Signature;

    [JsonIgnore]
    public string Description => localize != null
                                ? Information.ContainsKey(_languages[localize.Language])
                                    ? Information[_languages[localize.Language]].Description
                                    : NOTAVAILABLE
                                : NOTAVAILABLE;
    public void SetLocalizer(ILocalizeContext localizationContext)
    {
        localize = localizationContext;
    }
    public Dictionary<string, UefiLocalized> Information { get; set; } = new();
    public string Signature { get; set; } = NOTAVAILABLE;
    public string CeeCode { get; set; } = NOTAVAILABLE;
    public Dictionary<string, string> Arguments { get; set; } = new();

    public UefiTestDefinition(string name, ILocalizeContext localize)
    {
        this.localize = localize;
        Signature = name;
    }

    public UefiTestDefinition(string name)
    {
        Signature = name;
    }

    public UefiTestDefinition()
    {
    }
}

public class UefiTestDefinitions : IUefiTestDefinitions
{
    public IUefiTestDefinition LookupCodeByName(string name, out string code)
    {
        code = string.Empty;
        // An unknown name yields an empty code and a new definition with no localizer, whose Name
        // is the given name and whose Description is NOTAVAILABLE.
        if (UefiDefinitions.ContainsKey(name))
        {
            code = UefiDefinitions[name].CeeCode;
            return UefiDefinitions[name];
        }
        return new UefiTestDefinition(name);
    }

    string getDefinitionsJson(string path)
    {
        var assembly = GetType().Assembly;

        // A missing resource becomes Stream.Null, so the method returns an empty string instead of
        // throwing.
        using (Stream s = assembly.GetManifestResourceStream(path) ?? Stream.Null)
        using (StreamReader reader = new StreamReader(s))
            return reader.ReadToEnd();
    }

    void getDefinitions(ILocalizeContext localize, string definitionsPath = "")
    {
        string definitionsJson = getDefinitionsJson(UD.R);
        try
        {
            UefiDefinitions = JsonConvert.DeserializeObject<Dictionary<string, UefiTestDefinition>>(definitionsJson) ?? new();
        }
        catch(Exception ex)
        {
            var msg = ex.Message;
        }

        // This runs after deserialization because entries created from JSON have no localizer;
        // each loaded entry receives the context here.
        foreach(var definition in UefiDefinitions)
        {
            definition.Value.SetLocalizer(localize);
        }
    }

    public UefiTestDefinitions(ILocalizeContext localize, string definitionsPath = "")
    {
        getDefinitions(localize, definitionsPath);
    }

    public Dictionary<string, UefiTestDefinition> UefiDefinitions { get; private set; } = new();
}
