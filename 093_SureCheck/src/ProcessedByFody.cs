/*
 * Holds two internal string constants, with warning 1591 for missing XML comments turned off.
 */
#pragma warning disable 1591
internal class ProcessedByFody
{
    internal const string FodyVersion = "2.1.0";
    internal const string Costura = "1.6.2.0";
}
