using System;
using System.Collections.Generic;
using Xunit;

namespace ToolFrameworkPackage.Tests;

public class FailureCodeTests
{
    private static readonly Guid UnitTestId = new("C5CF1738-2C5F-45E7-9D64-C6152CA35647");

    [Fact]
    public void KnownErrorMapsToItsCodeAndUnknownToNotWarrantable()
    {
        var smart = new FailureCodeMapper(UnitTestId, 1);
        Assert.Equal(((int)CodeEnumerator.Hard_Disk_1_SMART_Hard_Drive_Detects_Imminent_Failure).ToString("000"), smart.ToString());
        Assert.Equal(12, smart.FC.Length);

        var unknown = new FailureCodeMapper(Guid.NewGuid(), 1);
        Assert.Equal(((int)CodeEnumerator.Not_a_Warrantable_Failure).ToString("000"), unknown.ToString());
    }

    [Fact]
    public void SerialNumberAndDateEncode()
    {
        var serial = new EncodedSerialNumber("5CD1234XYZ");
        Assert.True(serial.IsValid);
        Assert.Equal(10, new List<string>(serial.SerialEncodedCharacters).Count);

        Assert.True(new EncodedDateTime(new DateTime(2024, 2, 1)).IsValid);
        Assert.False(new EncodedDateTime(new DateTime(1999, 12, 31)).IsValid);
    }

    [Fact]
    public void InstanceDictionaryReplaceKeepsOnlyTheNewEntries()
    {
        var drives = new InstanceDictionary<string>(null, null);
        drives.TryAdd("old", "a");
        drives.Replace(new InstanceDictionary<string>(new Dictionary<string, string> { { "new", "b" } }));
        IInstanceDictionary<string> view = drives;
        Assert.Equal("b", Assert.Single(view).Value);
    }
}
