namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

/// <summary>
/// Class cynotroWMI - this class is an WMI based class that allows c# developers to work with bios thru hp WSA.
/// the flow for WMI execution is as follows: WMI object bases on pc type and command, and data sent to internal bios. Once returned it validates
/// to Pass and returns to caller as List of bytes.
/// </summary>
public static partial class cynotroWMI
{
    /// <summary>
    /// Enum CYNOTRO_WMI_RETURN_CODES
    /// </summary>
    public enum CYNOTRO_WMI_RETURN_CODES
    {
        Successful = 0,
        InvalidCommandType = 0x04,
        InvalidSizeByCaller = 0x05,
        InvalidCommandParameter = 0x06,
        MpmLocked = 0x08,
        Unknown = 0x09,
    }

    /// <summary>
    /// Enum ReturnSize
    /// </summary>
    public enum ReturnSize
    {
        cynotroBIOSInt0 = 0,
        cynotroBIOSInt4 = 4,
        cynotroBIOSInt6 = 6,
        cynotroBIOSInt8 = 8,
        /// <summary>
        /// Member names here double as WMI method names in GetMgmtMethod; renaming one changes the
        /// method invoked. The numeric value is the expected output byte count.
        /// </summary>
        cynotroBIOSInt64 = 64,
        cynotroBIOSInt128 = 128,
        cynotroBIOSInt1024 = 1024,
        cynotroBIOSInt4096 = 4096,
    }

    /// <summary>
    /// Enum Command
    /// </summary>
    public enum Command
    {
        Read = 0x01,
        Write = 0x02,
        UsbType = 0x0002000B,
    }
    
    public enum Event
    {
        PrivacyPanel = 20,
        RFIDSignal = 28,
        CameraShutter = 26
    }

    public static string CynotroWmiNamespace { get { return CynotroWmiStrings.cynotroWmiNamespace(); } }
    public static string CynotroBDataIn { get { return CynotroWmiStrings.cynotroBDataIn(); } }
    public static string CynotroBIntM { get { return CynotroWmiStrings.cynotroBIntM(); } }

    /// <summary>
    /// Select objects from BIOS management interface
    /// </summary>
    public static string SelectAllStatement(string tableName) => CynotroWmiStrings.SelectAllStatement() + tableName;

    /// <summary>
    /// Validation signatures
    /// </summary>
    private static readonly byte[] Signature = { 0x53, 0x45, 0x43, 0x55 };  // "SECU"
    private static readonly byte[] Pass = { 0x50, 0x41, 0x53, 0x53 }; //  "PASS"
    private static readonly byte[] Fail = { 0x46, 0x41, 0x49, 0x4C };  //  "FAIL"


    /// <summary>
    /// Given a single CYNOTRO_BIOS command, executes it for the requested length and output parameters.
    /// </summary>
    /// <param name="command">The command - see <see cref="Command"/></param>
    /// <param name="commandType">The command type</param>
    /// <param name="input">Byte array of input parameters to the command</param>
    /// <param name="outputSize">Number of bytes expected back from the command, see <see cref="ReturnSize"/></param>
    /// <param name="commandTarget">Optional name of the command for logging</param>
    /// <returns>A List of bytes returned by the BIOS command</returns> 
    /// <exception cref="FailedWMICallException">Thrown when the call fails, e.g. when trying to read an ID without WPAF access</exception>
    public static List<byte> executeCommand(Command command, byte commandType, List<byte> input, ReturnSize outputSize, string commandTarget = "WMI execution")
    {
        try
        {
            // The inner call builds a searcher over the BIntM class; the outer one takes only its
            // first instance, so further instances are never used.
            ManagementObject intM = GetManagementObject(GetManagementObject(SelectAllStatement(CynotroBIntM), CynotroWmiStrings.cynotroWmiNamespace()));
            ManagementObject bData = GetWmiData(null, command, commandType, input.ToArray());
            ManagementBaseObject outData = GetMgmtMethod(intM, bData, outputSize, 0, commandTarget);

            List<byte> output;
            if (PassedTest(outData)) { output = GetOutputData(outData, outputSize); }
            else
            {
                // throw exception 
                throw new FailedWMICallException(command, commandType, input, outputSize);
            }

            return output;
        }
        catch (FailedWMICallException e)
        {
            // Rethrown so it is not caught by the general handler below and turned into
            // InvalidCynotroWMINameSpaceException; callers rely on this type.
            throw e;    // keep executing way up the stack for special WPAF handling 
        }   
        catch (Exception exep)
        {
            // Every other failure, including a missing namespace or class and a failed cast,
            // surfaces as this one exception type.
            throw new InvalidCynotroWMINameSpaceException(command, commandType, input, outputSize);
        }

    }

    /// <summary>
    /// Executes a single CYNOTRO_BIOS command for the requested length and output parameters and returns answer along with the command return code.
    /// </summary>
    /// <param name="command">The command - see <see cref="Command"/></param>
    /// <param name="commandType">The command type</param>
    /// <param name="input">Byte array of input parameters to the command</param>
    /// <param name="outputSize">Number of bytes expected back from the command, see <see cref="ReturnSize"/></param>
    /// <param name="output">out parameter - A List of bytes returned by the BIOS command</param>
    /// <param name="commandTarget">Optional name of the command for logging</param>
    /// <param name="waitAfterExecution">Optional time to wait. blocking.</param>
    /// 
    /// <returns>The command return code - see enum CYNOTRO_WMI_RETURN_CODES. 0 - Success</returns> 
    /// <exception cref="FailedWMICallException">Thrown when the call fails, e.g. when trying to read an ID without WPAF access</exception>
    public static uint executeWithReturnCode(Command command, byte commandType, List<byte> input, ReturnSize outputSize,
        out List<byte> output, string commandTarget = "WMI execution", uint waitAfterExecution = 0)
    {
        try
        {
            output = null;
            ObjectGetOptions getOptions = GetWaitingOptions(waitAfterExecution);
            ManagementObject intM = GetManagementObject(GetManagementObject(SelectAllStatement(CynotroBIntM), CynotroWmiStrings.cynotroWmiNamespace()));
            ManagementObject bData = GetWmiData(getOptions, command, commandType, input.ToArray());
            ManagementBaseObject outData = GetMgmtMethod(intM, bData, outputSize, waitAfterExecution, commandTarget);
            // A null reply has no return code to read, so Unknown (9) is reported instead of
            // throwing.
            if (outData == null)
            {
                return (uint) CYNOTRO_WMI_RETURN_CODES.Unknown;
            }
            
            // On a failed validation, output stays null while the firmware's return code is still
            // returned; callers must check the code before using output.
            if(PassedTest(outData))
                output = GetOutputData(outData, outputSize);
        
            // The return code is read even when validation failed, which lets callers tell, for
            // example, MpmLocked (8) apart from InvalidCommandParameter (6).
            return (uint)outData[CynotroWmiStrings.cynotroBiosInt81SubReturnCode()];
        }
        catch (FailedWMICallException e)
        {
            throw;    // keep executing way up the stack for special WPAF handling 
        }   
        catch (Exception exep)
        {
            throw new InvalidCynotroWMINameSpaceException(command, commandType, input, outputSize);
        }
    }

    private static List<byte> GetOutputData(ManagementBaseObject outData, ReturnSize outputSize)
    {
        switch (outputSize)
        {
            case ReturnSize.cynotroBIOSInt0:
                // A zero-size command yields an empty list, not null, without reading the reply's
                // data field.
                return new List<byte>();
            default:
                // On fail or pass, we still get the validation - ignore it.
                return new List<byte>((byte[])outData[CynotroWmiStrings.cynotroBiosInt81OutData()]);
        }
    }

    private static ObjectGetOptions GetWaitingOptions(uint waitInSec)
    {
        ObjectGetOptions getOptions = new ObjectGetOptions();
        // Zero gives a zero timeout; otherwise the value is whole seconds, e.g. 30 gives 00:00:30.
        // Values above int.MaxValue wrap negative in the cast.
        getOptions.Timeout = (waitInSec == 0) ? new TimeSpan(0, 0, 0) : new TimeSpan(0, 0, (int)waitInSec);
        getOptions.UseAmendedQualifiers = true;
        return getOptions;
    }

    /// <summary>
    /// Check the b[0] against pass byte array
    /// </summary>
    private static bool PassedTest(ManagementBaseObject outData)
    {
        byte[] validationBytes = (byte[])outData[CynotroWmiStrings.cynotroBiosInt81ValidationData()];
        // Only an exact match on the four bytes counts as a pass; a FAIL reply or any other
        // content returns false. A null validation field throws and ends up in the caller's
        // general handler.
        if (validationBytes.SequenceEqual(Pass))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Wait for an event such as privacy panel, rfid.. any event
    /// </summary>
    public static void CynotroWMIEventWatcher(Event eventID, out uint eventData) 
    {
        try
        {
            ManagementScope oScope = new ManagementScope(CynotroWmiStrings.cynotroWmiNamespace());
            WqlEventQuery eventQuery = new WqlEventQuery($"{CynotroWmiStrings.WqlEventQuery()}{((uint)eventID)}");
            ManagementEventWatcher watcher = new ManagementEventWatcher(oScope, eventQuery);
            ManagementBaseObject eventResult = watcher.WaitForNextEvent(); // This will block the calling thread until the event occurs
            // Blocks with no timeout until the firmware raises an event of this ID; the watcher is
            // only stopped after an event arrives.
            eventData = (uint)eventResult[CynotroWmiStrings.cynotroBiosInt83Data()];
            Console.WriteLine(CynotroWmiStrings.CynotroWmi25EventData(), eventData);
            watcher.Stop();
        }
        catch (ManagementException managementException)
        {
            // Marker value returned when the namespace or event query is not supported; real event
            // data should be checked against it.
            eventData = 0x88888888;
            Console.WriteLine(CynotroWmiStrings.cynotroWmiNamespaceUnsupported() + managementException.Message);
        }
    }

    private static void WaitForTimeOut(uint waitTimeoutInSeconds, string commandTarget)
    {
        if (waitTimeoutInSeconds == 0) return;
        DateTime endWait = DateTime.Now.AddSeconds(waitTimeoutInSeconds);
        Console.WriteLine(CynotroWmiStrings.WPAFWaitForXSeconds() +
                          $"{waitTimeoutInSeconds}" + CynotroWmiStrings.ConsoleWaitingStrings() + commandTarget +
                          CynotroWmiStrings.ConsoleWaitingStrings2());

        // Polls every 100 ms against wall-clock time, so the wait can run up to about 100 ms past
        // the requested seconds.
        while (endWait >= DateTime.Now)
        {
            System.Threading.Thread.Sleep(100);  // blocking
        }

        Console.WriteLine(CynotroWmiStrings.ConsoleWaitingStrings3());
    }
    
    /// <summary>
    /// Get management object for command execution
    /// </summary>
    private static ManagementBaseObject GetMgmtMethod(ManagementObject intm, ManagementObject bdata, ReturnSize outputSize, uint waitTimeoutInSeconds, string commandTarget)
    {
        ManagementBaseObject parameters = intm.GetMethodParameters(outputSize.ToString());
        parameters[CynotroWmiStrings.hpqbiosint82Data()] = bdata;
        // The method name sent to WMI is the ReturnSize member's name, such as "cynotroBIOSInt128", so
        // renaming a ReturnSize member changes which WMI method is invoked.
        ManagementBaseObject outData = intm.InvokeMethod(outputSize.ToString(), parameters, null);

        // The wait runs after the method has returned, so it holds the calling thread for the full
        // timeout even when the firmware replied at once.
        WaitForTimeOut(waitTimeoutInSeconds, commandTarget);

        // Returns null when the invoke produced no result, which executeWithReturnCode maps to
        // CYNOTRO_WMI_RETURN_CODES.Unknown.
        return (ManagementBaseObject)outData?[CynotroWmiStrings.cynotroBiosInt82OutData()];
    }

    /// <summary>
    /// Returns the first (and only) ManagementObject in an ManagementObjectSearcher
    /// </summary>
    private static ManagementObject GetManagementObject(ManagementObjectSearcher instanceSearcher)
    {
        ManagementBaseObject[] retObjectCollection = new ManagementBaseObject[1];
        // Copies only the first result into a one-slot array; an empty result leaves it null, and
        // more than one result would not fit the array.
        instanceSearcher.Get().CopyTo(retObjectCollection, 0);
        return (ManagementObject)retObjectCollection[0];
    }

    /// <summary>
    /// Gets a new ManagementObjectSearcher for the given query and namespace
    /// </summary>
    private static ManagementObjectSearcher GetManagementObject(string queryString, string namespaceString = "root\\wmi")
    {
        ManagementScope managementScope = new ManagementScope(namespaceString);
        managementScope.Connect();
        ObjectQuery query = new WqlObjectQuery(queryString);
        return new ManagementObjectSearcher(managementScope, query);
    }

    /// <summary>
    /// Returns a new ManagementObject from class CynotroBDataIn
    /// </summary>
    private static ManagementObject GetWmiData(ObjectGetOptions inOptions, Command command, byte commandType, IReadOnlyCollection<byte> input)
    {
        ManagementClass managementClass = new ManagementClass(CynotroWmiNamespace, CynotroBDataIn, inOptions);
        ManagementObject bDataInObject = managementClass.CreateInstance();
        // Returns null if no instance could be created; GetMgmtMethod then sends a null data
        // object.
        if (bDataInObject == null) return null;

        bDataInObject[CynotroWmiStrings.cynotroBiosInt80UsuReq()] = true;
        bDataInObject[CynotroWmiStrings.hpqbiosint80CommandType()] = command;
        bDataInObject[CynotroWmiStrings.cynotroBiosInt80PlatformType()] = commandType;
        bDataInObject[CynotroWmiStrings.cynotroBiosInt80SecEn()] = input;
        // Every request carries the SECU signature; the firmware's reply replaces this field with
        // PASS or FAIL, which PassedTest checks.
        bDataInObject[CynotroWmiStrings.cynotroBiosInt81ValidationData()] = Signature;
        // The size is taken from the input itself, so an empty input sends a size of zero.
        bDataInObject[CynotroWmiStrings.cynotroBiosInt80DataSize()] = input.Count;

        return bDataInObject;
    }
}
