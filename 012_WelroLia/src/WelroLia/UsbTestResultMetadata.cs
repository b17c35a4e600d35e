using ToolFrameworkPackage;


namespace WelroLia;

/// <summary>
/// Metadata collected during testing
/// </summary>
/// <seealso cref="ResultMetaData" />
public class UsbTestResultMetadata : ResultMetaData
{
    public string Instance = null!;
    public IEnumerable<DeviceEventPort> DiscoveredDevices = null!;

    private bool _isCancelled;


	protected virtual ETestResult Result

    {
        get
        {
            // Cancellation is checked first, so a cancelled run with no error reports Cancelled
            // rather than Pass.
            if (IsCancelled)
                return ETestResult.Cancelled;

            return ToolError == 0 ? ETestResult.Pass : ETestResult.Fail;
        }
    }
    


    /// <summary>
    /// Hex of the result value plus the tool value. Usb is 0xF000, so the result number fills the
    /// low bits: a result of 2 gives "f002".
    /// </summary>
    [Ceement("d47")]
	protected string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");

	/// <summary>
	/// Most tools do not have a way to be cancelled, this won't be used. But if your tools check if the results are cancelled, it
	/// needs to be here.
	/// </summary>
	/// <value>
	///   <c>true</c> if cancelled; otherwise, <c>false</c>.
	/// </value>
	public override bool IsCancelled
    {
        get => _isCancelled;
		set => _isCancelled = value;
	}
    
    public override bool ForceCancelToPass
    {
        // Always false; assigned values are discarded.
        get => false;
		set
        {
       
        }
	}

	/// <summary>
	/// Gets the error code.
	/// A value of zero represents a pass result.
	/// </summary>
	/// <value>
	/// The error code.
	/// </value>
	public override int ToolError
    {
        get
        {
            // NoErrorFound is 0, so this always returns ErrorNumber unchanged.
            return ErrorNumber != 0 ? ErrorNumber : Convert.ToInt32(ErrorCode.NoErrorFound);
        }

    }

    /// <summary>
    /// Name of test, should contain phase such as
    /// </summary>
    /// <value>
    /// The name symbolic name to identify which test is being run
    /// </value>
    public ToolName TestName { get; set; } = ToolName.Usb;
    
    /// <summary>
    /// Enum value for the tool name, used for Ceement hex
    /// </summary>
	public enum ToolName
	{
		/// <summary>
		/// 15 &lt;&lt; 12 is 0xF000 (61440); the second term adds nothing.
		/// </summary>
		Usb = (15 << 12) + (0 << 8),

	}

    /// <summary>
    /// This should be set before the report is sent using <see cref="ETestResult.Fail"/> to get the correct ErrorCode
    /// </summary>
    /// <value>The fail reason.</value>
    public int ErrorNumber { get; internal set; }




    /// <summary>
    /// Specific errors with numbering to identify failure mode
    /// </summary>
    public enum ErrorCode
	{
		NoErrorFound = 0,
	}

	public override string ToString() => string.Empty;
}
