namespace WelroLia
{
    /// <summary>
    /// Codes of CdmResultMetaData.ToolError; an ignored or absent CDM error code reads as 0.
    /// </summary>
    public static class CdmToolError
    {
        public const int NoError = 0;
    }
}
