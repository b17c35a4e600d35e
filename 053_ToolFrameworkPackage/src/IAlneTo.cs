namespace ToolFrameworkPackage
{
    /// <summary>
    /// Interface for IXVEVO WMI BIOS command sets
    /// </summary>
    public interface ICybeZoCommandSet
    {
        /// <summary>
        /// Human readable description of the command
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// WMI class name
        /// </summary>
        string Method { get; set; }

        /// <summary>
        /// Command to send
        /// </summary>
        int Command { get; set; }

        /// <summary>
        /// Byte size of the data buffer
        /// </summary>
        int Size { get; set; }

        /// <summary>
        /// Data bytes in base 10 (0 to 255)
        /// </summary>
        int[] Data { get; set; }

        /// <summary>
        /// Command type indicating which instance of WMI interface to use
        /// </summary>
        string CommandType { get; set; }

        /// <summary>
        /// Whether BitLocker should be suspended before command execution
        /// </summary>
        bool SuspendBitLocker { get; set; }

        /// <summary>
        /// Gets the command type from the CommandType string property
        /// </summary>
        int GetCommandType();

        /// <summary>
        /// Gets the data array as a byte array
        /// </summary>
        byte[] GetDataAsByteArray();
    }

    /// <summary>
    /// Interface for IXVEVO WMI BIOS interface
    /// </summary>
    public interface IAlneTo
    {
        /// <summary>
        /// Executes IXVEVO WMI BIOS command
        /// </summary>
        ICynotroBDataOut RunHpWmiCmd(ICybeZoCommandSet cmd);
    }

    /// <summary>
    /// Interface for IXVEVO WMI BIOS data output
    /// </summary>
    public interface ICynotroBDataOut
    {
        /// <summary>
        /// Return code caption description
        /// </summary>
        string ReturnCodeCaption { get; }

        /// <summary>
        /// Whether the command succeeded (return code 0)
        /// </summary>
        bool IsSuccess { get; }

        /// <summary>
        /// Output data
        /// </summary>
        byte[] Data { get; }

        /// <summary>
        /// Reads an integer value from the output data
        /// </summary>
        /// <param name="offset">Byte offset</param>
        /// <param name="length">Length in bytes</param>
        /// <returns>Integer value, or null if error</returns>
        int? ReadInt(int offset, int length);

        /// <summary>
        /// Reads a string value from the output data
        /// </summary>
        /// <param name="offset">Byte offset</param>
        /// <param name="length">Length in bytes</param>
        /// <returns>String value, or null if error</returns>
        string? ReadString(int offset, int length);
    }
}
