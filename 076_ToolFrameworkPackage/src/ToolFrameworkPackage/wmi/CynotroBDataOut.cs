/*
 * Unpacks the result of a WMI method call. The constructor pulls one embedded object out of the
 * returned parameters, then reads a return code, a signature and a data byte array from it. Each
 * of these falls back to a fixed default when it is missing. Callers check IsSuccess, then decode
 * Data with ReadInt or ReadString, or show it through ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class CynotroBDataOut : ICynotroBDataOut, IDisposable
{
    /// <summary>
    /// Maps known return codes to caption strings; codes absent from this table, such as 21 or 25,
    /// get a generic caption in ReturnCodeCaption.
    /// </summary>
    private static readonly Dictionary<int, string> returnCode = new()
    {
        [0] = gM(),
        [1] = gm(),
        [2] = gN(),
        [3] = gn(),
        [4] = gO(),
        [5] = go(),
        [6] = gP(),
        [7] = gp(),
        [8] = gQ(),
        [9] = gq(),
        [10] = gR(),
        [11] = gr(),
        [12] = gS(),
        [13] = gs(),
        [14] = gT(),
        [15] = gt(),
        [16] = gU(),
        [17] = gu(),
        [18] = gV(),
        [19] = gv(),
        [20] = gW(),
        [22] = gw(),
        [23] = gX(),
        [24] = gx(),
        [28] = gY(),
        [32] = gy(),
        [33] = gZ(),
        [34] = gz(),
        [35] = HA(),
        [36] = Ha(),
        [37] = HB(),
        [38] = Hb(),
        [39] = HC(),
        [40] = Hc(),
        [41] = HD(),
        [48] = Hd(),
        [49] = HE(),
        [50] = He(),
        [51] = HF(),
        [52] = Hf(),
        [53] = HG(),
        [54] = Hg(),
        [55] = HH(),
        [56] = Hh(),
        [57] = HI(),
        [64] = Hi(),
        [65] = HJ(),
        [66] = Hj(),
        [67] = HK(),
        [68] = Hk(),
        [69] = HL(),
        [70] = Hl(),
        [71] = HM(),
        [72] = Hm(),
        [73] = HN(),
        [80] = Hn(),
    };

    private readonly ManagementBaseObject _cynotroBDataOut;

    /// <summary>
    /// Scans the properties for an exact name match and converts that value to T. A missing name or
    /// any conversion exception yields default(T), which is null for reference types and 0 for int.
    /// </summary>
    private T Get<T>(ManagementBaseObject outParams, string name)
    {
        try
        {
            foreach (var prop in outParams.Properties.Cast<PropertyData>())
            {
                if (prop.Name != name) continue;

                return (T)Convert.ChangeType(prop.Value, typeof(T));
            }
        }
        catch { }
        // Forgive error.
        return default(T);
    }

    /// <summary>
    /// typeof Byte[]
    /// </summary>
    private byte[] Signature { get; }

    /// <summary>
    /// typeof Int32
    /// </summary>
    private int ReturnCode { get; }

    public string ReturnCodeCaption
    {
        get
        {
            if (!returnCode.ContainsKey(ReturnCode))
            {
                return aL();
            }
            return returnCode[ReturnCode];
        }
    }

    public bool IsSuccess => ReturnCode == 0;

    /// <summary>
    /// typeof Byte[]
    /// </summary>
    public byte[] Data { get; }

    public override string ToString()
    {
        var signText = System.Text.Encoding.UTF8.GetString(Signature);
        if (Data == null) return $"{signText}{Bc()}{ReturnCodeCaption}{gK()}";
        var dataText = String.Join(Z(), Data.Select(b => $"{gB()}{b.ToString(eB())}"));

        return $"{signText}{Bc()}{ReturnCodeCaption}{Bc()}{dataText}";
    }

    /// <summary>
    /// Reads Length bytes starting at Offset as a little-endian integer, multiplying byte i by
    /// 256^i. For example, bytes 0x34 0x12 at offset 0 with length 2 give 0x34 + 0x12*256 = 4660.
    /// Returns null on a failed call or when the range runs past the end of Data.
    /// </summary>
    public int? ReadInt(int Offset, int Length)
    {
        if (!IsSuccess) return default;

        if (Data.Length < Offset + Length) return default;

        int result = 0;

        for (int i = 0; i < Length; i++)
        {
            var index = Offset + i;
            var shift = Convert.ToInt32(Math.Pow(0x100, i));
            result += Data[index] * shift;
        }

        return result;
    }

    /// <summary>
    /// Appends only bytes in the range 0x20–0x7F as characters and skips all others, so the result
    /// can be shorter than Length. Returns null on a failed call or an out-of-range request.
    /// </summary>
    public string ReadString(int Offset, int Length)
    {
        if (!IsSuccess) return null;

        if (Data.Length < Offset + Length) return null;

        string result = ax();

        for (int i = 0; i < Length; i++)
        {
            var index = Offset + i;

            var ch = Data[index];
            if (ch is >= 0x20 and <= 0x7F)
            {
                result += Convert.ToChar(Data[index]);
            }
        }
        return result;
    }

    #region IDisposable

    public void Dispose()
    {
        _cynotroBDataOut?.Dispose();
    }

    #endregion IDisposable

    public CynotroBDataOut(ManagementBaseObject outParams)
    {
        _cynotroBDataOut = Get<ManagementBaseObject>(outParams, gk());

        // With no embedded object, the return code is forced to 6, so IsSuccess is false and both
        // reads return null. Signature and Data become empty arrays rather than null.
        ReturnCode   = _cynotroBDataOut == null ? 6 : Get<int>(_cynotroBDataOut, gL());

        Signature    = _cynotroBDataOut != null ? Get<byte[]>(_cynotroBDataOut, gH()) ?? Array.Empty<byte>() : Array.Empty<byte>();

        Data         = _cynotroBDataOut != null ? Get<byte[]>(_cynotroBDataOut, gl()) ?? Array.Empty<byte>() : Array.Empty<byte>();
    }
}
