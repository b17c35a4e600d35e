/*
 * Managed mirrors of native QNN tensor structs, the function pointer signatures used to create,
 * run and free native handles, and the enums for error codes, data types and quantization. The two
 * tensor structs fix every field at a byte offset so they can be copied to or from native memory
 * as they are. Their Name and Dimensions properties move strings and uint arrays between managed
 * values and unmanaged buffers through Marshal and UnmanagedMemoryTracker. TensorManager reads
 * tensor structs one at a time out of a native array, given its base address and count. The Cdecl
 * delegates return either typed error enums or raw ulong codes, whose numbers fall in the
 * per-module ranges listed in QnnConstants.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using PelleLia;

namespace WelroLia
{
    /// <summary>
    /// The offsets treat nint as 8 bytes, so the layout only matches a 64-bit process. id takes 4
    /// bytes, and 4 padding bytes follow so the name pointer starts 8-aligned at offset 8. dataType
    /// ends at 28, leaving 4 unused bytes before quantizeParams, which has 40 bytes reserved up to
    /// Rank at 72.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Qnn_TensorV1_t
    {
        [FieldOffset(0)]
        public uint id;

        // Backing fields for properties
        [FieldOffset(8)] // For Name (char* pointer)
        private nint name;

        [FieldOffset(16)]
        public Qnn_TensorType_t type;

        [FieldOffset(20)]
        public uint dataFormat;

        [FieldOffset(24)]
        public Qnn_DataType_t dataType;

        [FieldOffset(32)]
        public Qnn_QuantizeParams_t quantizeParams;

        /// <summary>
        /// Rank must equal the number of uint entries behind dimensions, because the Dimensions
        /// getter reads exactly Rank entries. It is public, so writing it directly without
        /// replacing the buffer changes how many entries are read.
        /// </summary>
        [FieldOffset(72)]
        public uint Rank;

        /// <summary>
        /// Pointer to Rank consecutive 4-byte unsigned values. It is managed only through the
        /// Dimensions setter and FreeDimensions.
        /// </summary>
        [FieldOffset(80)] // For Dimensions (uint* pointer)
        private nint dimensions;

        [FieldOffset(88)]
        public Qnn_TensorMemType_t memType;

        /// <summary>
        /// Sequential layout gives 8 bytes for data, 4 for dataSize and 4 bytes of padding.
        /// memHandle sits on the same 8 bytes as clientBuf.data, so only one of them can hold a
        /// value at a time, and writing either one overwrites the other.
        /// </summary>
        [FieldOffset(96)]
        public Qnn_ClientBuffer_t clientBuf; // 16 bytes

        // Overlaps clientBuf.data pointer field
        [FieldOffset(96)]
        public nint memHandle;

        /// <summary>
        /// Exposes the native char* as a managed string. Each set replaces the unmanaged copy, and
        /// the struct keeps only the pointer.
        /// </summary>
        public string Name
        {
            get
            {
                // A zero pointer reads as an empty string, so an unset name and an empty name look
                // the same to callers.
                if (name == nint.Zero)
                    return string.Empty;

                // Use ANSI encoding to match C char*
                return Marshal.PtrToStringAnsi(name) ?? string.Empty;
            }
            // The old buffer is handed to FreeMemory before the new one is allocated. Because this
            // is a struct, other copies made earlier still hold the old address after it is
            // released here.
            set
            {
                // Free previously allocated memory if any
                if (name != nint.Zero)
                {
                    UnmanagedMemoryTracker.FreeMemory(name);
                    name = nint.Zero;
                }

                // Null and empty both leave the pointer at zero rather than allocating a one-byte
                // string. Setting "" therefore reads back as "" through the zero-pointer branch of
                // the getter.
                if (!string.IsNullOrEmpty(value))
                {
                    // The text is converted with the system ANSI code page, so characters that
                    // page cannot represent may not come back unchanged.
                    name = Marshal.StringToHGlobalAnsi(value);
                }
            }
        }

        /// <summary>
        /// Does the same as assigning null to Name. Once it has run, the getter returns an empty
        /// string and a second call does nothing.
        /// </summary>
        public void FreeName()
        {
            if (name != nint.Zero)
            {
                UnmanagedMemoryTracker.FreeMemory(name);
                name = nint.Zero;
            }
        }

        /// <summary>
        /// Converts between a managed uint[] and the native dimension buffer. Rank travels with the
        /// pointer and sets the array length.
        /// </summary>
        public uint[] Dimensions
        {
            get
            {
                // Either a missing buffer or Rank 0 gives an empty array. An empty array set
                // through the setter therefore also reads back as empty.
                if (dimensions == nint.Zero || Rank == 0)
                    return Array.Empty<uint>();

                // A new array is built on every read, so writing to the returned array never
                // reaches native memory. For Rank 3, values are read from byte offsets 0, 4 and 8.
                uint[] dims = new uint[Rank];
                for (int i = 0; i < Rank; i++)
                {
                    // ReadInt32 returns a signed value, and the cast to uint keeps the same bits.
                    // For example, a stored -1294967296 reads back as 3000000000.
                    dims[i] = (uint)Marshal.ReadInt32(dimensions, i * sizeof(uint));
                }
                return dims;
            }
            set
            {
                // Null zeroes both the pointer and Rank without passing the old buffer to
                // FreeMemory. To release the buffer, call FreeDimensions, which also clears both
                // fields.
                if (value == null)
                {
                    dimensions = nint.Zero;
                    Rank = 0;
                    return;
                }

                // Rank is set before the buffer is replaced, so after the setter finishes both
                // fields describe the same array.
                Rank = (uint)value.Length;

                if (dimensions != nint.Zero)
                {
                    UnmanagedMemoryTracker.FreeMemory(dimensions);
                }

                // Four bytes are allocated per entry. For [1, 224, 224, 3] that is 16 bytes,
                // written at offsets 0, 4, 8 and 12. An empty array requests 0 bytes and sets Rank
                // to 0.
                dimensions = UnmanagedMemoryTracker.AllocateMemory(value.Length * sizeof(uint));
                for (int i = 0; i < value.Length; i++)
                {
                    // The cast to int keeps the bit pattern, so values above int.MaxValue survive
                    // the round trip through the getter's uint cast.
                    Marshal.WriteInt32(dimensions, i * sizeof(uint), (int)value[i]);
                }
            }
        }

        /// <summary>
        /// Rank is reset only when a buffer existed. If the pointer is already zero, a Rank that
        /// was written directly is left unchanged.
        /// </summary>
        public void FreeDimensions()
        {
            if (dimensions != nint.Zero)
            {
                UnmanagedMemoryTracker.FreeMemory(dimensions);
                dimensions = nint.Zero;
                Rank = 0;
            }
        }
    }


    /// <summary>
    /// The first 112 bytes match Qnn_TensorV1_t offset for offset, so code that reads only the
    /// shared fields sees the same bytes in either struct. Three further fields follow, ending with
    /// a single byte at 132.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Qnn_TensorV2_t
    {
        [FieldOffset(0)]
        public uint id;
        [FieldOffset(8)]
        private nint name;
        [FieldOffset(16)]
        public Qnn_TensorType_t type;
        [FieldOffset(20)]
        public uint dataFormat;
        [FieldOffset(24)]
        public Qnn_DataType_t dataType;
        [FieldOffset(32)]
        public Qnn_QuantizeParams_t quantizeParams;
        [FieldOffset(72)]
        public uint Rank;
        [FieldOffset(80)]
        private nint dimensions;
        [FieldOffset(88)]
        public Qnn_TensorMemType_t memType;
        [FieldOffset(96)]
        public Qnn_ClientBuffer_t clientBuf;
        [FieldOffset(96)]
        public nint memHandle;
        /// <summary>
        /// Held as a raw pointer. No property here converts it, so callers read or write it
        /// themselves.
        /// </summary>
        [FieldOffset(112)]
        public nint isDynamicDimensions;
        /// <summary>
        /// The 12 bytes from 120 to 131 are reserved for sparseParams, so isProduced lands directly
        /// after it.
        /// </summary>
        [FieldOffset(120)]
        public Qnn_SparseParams_t sparseParams;
        [FieldOffset(132)]
        public byte isProduced;

        // Default constructor to initialize all fields
        public Qnn_TensorV2_t()
        {
            // The parameterless constructor runs only for new Qnn_TensorV2_t().
            // default(Qnn_TensorV2_t) and array elements skip it and start with every byte zero,
            // including type and memType.
            id = 0;
            name = 0;
            type = Qnn_TensorType_t.QNN_TENSOR_TYPE_APP_WRITE;
            dataFormat = 0;
            dataType = 0;
            quantizeParams = new Qnn_QuantizeParams_t();
            Rank = 0;
            dimensions = 0;
            memType = Qnn_TensorMemType_t.QNN_TENSORMEMTYPE_RAW;
            clientBuf = new Qnn_ClientBuffer_t();
            // memHandle shares its bytes with clientBuf.data, so this write goes over the same
            // bytes the clientBuf assignment just zeroed.
            memHandle = 0;
            isDynamicDimensions = 0;
            sparseParams = new Qnn_SparseParams_t();
            isProduced = 0;
        }

        /// <summary>
        /// Same behaviour as Qnn_TensorV1_t.Name: null or empty leaves the pointer at zero, and
        /// each set passes the previous buffer to FreeMemory first.
        /// </summary>
        public string Name
        {
            get
            {
                if (name == nint.Zero)
                    return string.Empty;
                return Marshal.PtrToStringAnsi(name) ?? string.Empty;
            }
            set
            {
                if (name != nint.Zero)
                {
                    UnmanagedMemoryTracker.FreeMemory(name);
                    name = nint.Zero;
                }
                if (!string.IsNullOrEmpty(value))
                {
                    name = Marshal.StringToHGlobalAnsi(value);
                }
            }
        }

        public void FreeName()
        {
            if (name != nint.Zero)
            {
                UnmanagedMemoryTracker.FreeMemory(name);
                name = nint.Zero;
            }
        }

        /// <summary>
        /// Same conversion as in Qnn_TensorV1_t. Entries are 4 bytes apart, and the null case
        /// clears the pointer and Rank without releasing the buffer.
        /// </summary>
        public uint[] Dimensions
        {
            get
            {
                if (dimensions == nint.Zero || Rank == 0)
                    return Array.Empty<uint>();

                uint[] dims = new uint[Rank];
                for (int i = 0; i < Rank; i++)
                {
                    dims[i] = (uint)Marshal.ReadInt32(dimensions, i * sizeof(uint));
                }
                return dims;
            }
            set
            {
                if (value == null)
                {
                    dimensions = nint.Zero;
                    Rank = 0;
                    return;
                }

                Rank = (uint)value.Length;

                if (dimensions != nint.Zero)
                {
                    UnmanagedMemoryTracker.FreeMemory(dimensions);
                }

                dimensions = UnmanagedMemoryTracker.AllocateMemory(value.Length * sizeof(uint));
                for (int i = 0; i < value.Length; i++)
                {
                    Marshal.WriteInt32(dimensions, i * sizeof(uint), (int)value[i]);
                }
            }
        }

        /// <summary>
        /// Clearing clientBuf.data also zeroes memHandle, since both occupy offset 96. dataSize is
        /// left unchanged, so reset it separately if the buffer is reused.
        /// </summary>
        public void FreeClientBuffer()
        {
            if (clientBuf.data != nint.Zero)
            {
                UnmanagedMemoryTracker.FreeMemory(clientBuf.data);
                clientBuf.data = nint.Zero;
            }
        }

        /// <summary>
        /// Rank drops to 0 only when a buffer was present, which matches the getter's empty result
        /// for a zero pointer.
        /// </summary>
        public void FreeDimensions()
        {
            if (dimensions != nint.Zero)
            {
                UnmanagedMemoryTracker.FreeMemory(dimensions);
                dimensions = nint.Zero;
                Rank = 0;
            }
        }
    }

    /// <summary>
    /// Gives indexed, read-only access to a native array of Count Qnn_Tensor_t entries laid out
    /// back to back.
    /// </summary>
    public class TensorManager : IDisposable
    {
        /// <summary>
        /// The base address of the native array. The code that supplied it keeps ownership, and
        /// nothing in this class frees it.
        /// </summary>
        private nint Tensors { get; set; }
        public uint Count { get; private set; }

        /// <summary>
        /// Neither argument is checked. count is taken as the array length, and the indexer relies
        /// on it for its bounds check.
        /// </summary>
        public TensorManager(nint tensors, uint count)
        {
            Tensors = tensors;
            Count = count;
        }

        public Qnn_Tensor_t this[uint index]
        {
            get
            {
                // Indices run from 0 to Count - 1. With Count 0, every index throws.
                if (index >= Count)
                {
                    throw new IndexOutOfRangeException();
                }
                // Entries are read one tensor struct size apart from the base address. Each get returns a
                // copy, so changes to it don't reach native memory.
                Qnn_Tensor_t tensorStruct = Marshal.PtrToStructure<Qnn_Tensor_t>(new nint(Tensors + (int)index * Marshal.SizeOf<Qnn_Tensor_t>()));
                return tensorStruct;
            }
        }

        /// <summary>
        /// Only drops the stored address. The native array stays allocated and stays the
        /// responsibility of whoever passed it in.
        /// </summary>
        public void Dispose()
        {
            if (Tensors != nint.Zero)
            {
                Tensors = nint.Zero;
            }
        }
    }

    /// <summary>
    /// Signature of a native graph-composing entry point. graphInfos and graphInfosCount come back
    /// as out values, and debug is marshaled as one byte to match a C bool. The managed logCallback
    /// delegate must stay referenced for as long as native code may call it, or the garbage
    /// collector can reclaim it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ModelError_t ComposeGraphsFnHandleType_t(
    nint backendHandle,           // Corresponds to QNN_BACKEND_HANDLE
    nint qnnInterface,            // Corresponds to QNN_INTERFACE_VER_TYPE
    nint context,                 // Corresponds to QNN_CONTEXT_HANDLE
    nint graphConfigInfos,        // Corresponds to const GraphConfigInfo_t**
    uint graphConfigInfosCount,   // Corresponds to uint32_t
    out nint graphInfos,          // Corresponds to GraphInfo_t***
    out uint graphInfosCount,     // Corresponds to uint32_t
    [MarshalAs(UnmanagedType.I1)] bool debug,              // Corresponds to bool
    QnnLog_Callback_t logCallback, // Corresponds to QnnLog_Callback_t
    QnnLog_Level_t logLevel       // Corresponds to QnnLog_Level_t
);

    /// <summary>
    /// Releases a backend handle and returns the typed backend error, so 0 maps to
    /// QNN_BACKEND_NO_ERROR.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate QnnBackend_Error_t QnnBackend_FreeFn_t(nint backend);

    /// <summary>
    /// Inclusive code ranges for each module. For example, 5003 falls within 5000–5999 and so
    /// belongs to the context range, while 0 is success for every module.
    /// </summary>
    public static class QnnConstants
    {
        /// <summary>
        /// QNN_SUCCESS
        /// </summary>
        public const uint QNN_SUCCESS = 0;

        /// <summary>
        /// QNN_MIN_ERROR_COMMON
        /// </summary>
        public const uint QNN_MIN_ERROR_COMMON = 1000;

        /// <summary>
        /// QNN_MAX_ERROR_COMMON
        /// </summary>
        public const uint QNN_MAX_ERROR_COMMON = 1999;

        /// <summary>
        /// QNN_MIN_ERROR_PROFILE
        /// </summary>
        public const uint QNN_MIN_ERROR_PROFILE = 12000;

        /// <summary>
        /// QNN_MAX_ERROR_PROFILE
        /// </summary>
        public const uint QNN_MAX_ERROR_PROFILE = 12999;

        /// <summary>
        /// QNN_MIN_ERROR_BACKEND
        /// </summary>
        public const uint QNN_MIN_ERROR_BACKEND = 4000;

        /// <summary>
        /// QNN_MAX_ERROR_BACKEND
        /// </summary>
        public const uint QNN_MAX_ERROR_BACKEND = 4999;

        /// <summary>
        /// QNN_MIN_ERROR_CONTEXT
        /// </summary>
        public const uint QNN_MIN_ERROR_CONTEXT = 5000;

        /// <summary>
        /// QNN_MAX_ERROR_CONTEXT
        /// </summary>
        public const uint QNN_MAX_ERROR_CONTEXT = 5999;

        /// <summary>
        /// QNN_MIN_ERROR_GRAPH
        /// </summary>
        public const uint QNN_MIN_ERROR_GRAPH = 6000;

        /// <summary>
        /// QNN_MAX_ERROR_GRAPH
        /// </summary>
        public const uint QNN_MAX_ERROR_GRAPH = 6999;
    }

    /// <summary>
    /// Returns the profile error enum nested in QnnDelegates, where 0 is QNN_PROFILE_NO_ERROR.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate QnnDelegates.QnnProfile_Error_t QnnProfile_FreeFn_t(nint profile);

    /// <summary>
    /// QNN_COMMON_MIN_ERROR and QNN_COMMON_ERROR_NOT_SUPPORTED share the value 1000, so turning
    /// 1000 into a name can give either one. Compare these codes by value, not by string.
    /// </summary>
    [Flags]
    public enum QnnCommon_Error_t : uint
    {
        /// <summary>
        /// QNN_COMMON_MIN_ERROR
        /// </summary>
        QNN_COMMON_MIN_ERROR = 1000,

        /// <summary>
        /// QNN_COMMON_ERROR_NOT_SUPPORTED
        /// </summary>
        QNN_COMMON_ERROR_NOT_SUPPORTED = 1000,

        /// <summary>
        /// QNN_COMMON_ERROR_MEM_ALLOC
        /// </summary>
        QNN_COMMON_ERROR_MEM_ALLOC = 1002,

        /// <summary>
        /// QNN_COMMON_ERROR_SYSTEM
        /// </summary>
        QNN_COMMON_ERROR_SYSTEM = 1003,

        /// <summary>
        /// QNN_COMMON_ERROR_INVALID_ARGUMENT
        /// </summary>
        QNN_COMMON_ERROR_INVALID_ARGUMENT = 1004,

        /// <summary>
        /// QNN_COMMON_ERROR_OPERATION_NOT_PERMITTED
        /// </summary>
        QNN_COMMON_ERROR_OPERATION_NOT_PERMITTED = 1005,

        /// <summary>
        /// QNN_COMMON_ERROR_PLATFORM_NOT_SUPPORTED
        /// </summary>
        QNN_COMMON_ERROR_PLATFORM_NOT_SUPPORTED = 1006,

        /// <summary>
        /// QNN_COMMON_ERROR_SYSTEM_COMMUNICATION
        /// </summary>
        QNN_COMMON_ERROR_SYSTEM_COMMUNICATION = 1007,
        /// <summary>
        /// Values 1008 to 1010 continue the common range, which runs from 1000 to 1999.
        /// </summary>
        QNN_COMMON_ERROR_INCOMPATIBLE_BINARIES = 1008,
        QNN_COMMON_ERROR_LOADING_BINARIES = 1009,
        QNN_COMMON_ERROR_RESOURCE_UNAVAILABLE = 1010,

        /// <summary>
        /// QNN_COMMON_ERROR_GENERAL
        /// </summary>
        QNN_COMMON_ERROR_GENERAL = 1100,

        /// <summary>
        /// QNN_COMMON_MAX_ERROR
        /// </summary>
        QNN_COMMON_MAX_ERROR = 1999,

        /// <summary>
        /// QNN_COMMON_ERROR_UNDEFINED
        /// </summary>
        QNN_COMMON_ERROR_UNDEFINED = 0x7FFFFFFF
    }

    /// <summary>
    /// Backed by int. 0 means success, and MODEL_UNKNOWN_ERROR is set to Int32.MaxValue so it sits
    /// above every other code.
    /// </summary>
    public enum ModelError_t
    {
        MODEL_NO_ERROR = 0,
        MODEL_TENSOR_ERROR = 1,
        MODEL_PARAMS_ERROR = 2,
        MODEL_NODES_ERROR = 3,
        MODEL_GRAPH_ERROR = 4,
        MODEL_CONTEXT_ERROR = 5,
        MODEL_GENERATION_ERROR = 6,
        MODEL_SETUP_ERROR = 7,
        MODEL_INVALID_ARGUMENT_ERROR = 8,
        MODEL_FILE_ERROR = 9,
        MODEL_MEMORY_ALLOCATE_ERROR = 10,
        MODEL_UNKNOWN_ERROR = Int32.MaxValue
    }

    /// <summary>
    /// Besides its own 4000–4999 range, this enum carries the common codes 1002 and 1006, so a
    /// backend call can report either kind. QNN_BACKEND_MIN_ERROR and
    /// QNN_BACKEND_ERROR_CANNOT_INITIALIZE share 4000.
    /// </summary>
    public enum QnnBackend_Error_t : uint
    {
        /// <summary>
        /// QNN_BACKEND_MIN_ERROR
        /// </summary>
        QNN_BACKEND_MIN_ERROR = 4000,

        /// <summary>
        /// QNN_BACKEND_NO_ERROR
        /// </summary>
        QNN_BACKEND_NO_ERROR = 0,
        QNN_BACKEND_ERROR_MEM_ALLOC = 1002,
        QNN_BACKEND_ERROR_UNSUPPORTED_PLATFORM = 1006,

        /// <summary>
        /// QNN_BACKEND_ERROR_CANNOT_INITIALIZE
        /// </summary>
        QNN_BACKEND_ERROR_CANNOT_INITIALIZE = 4000,

        /// <summary>
        /// QNN_BACKEND_ERROR_TERMINATE_FAILED
        /// </summary>
        QNN_BACKEND_ERROR_TERMINATE_FAILED = 4002,

        /// <summary>
        /// QNN_BACKEND_ERROR_NOT_SUPPORTED
        /// </summary>
        QNN_BACKEND_ERROR_NOT_SUPPORTED = 4003,

        /// <summary>
        /// QNN_BACKEND_ERROR_INVALID_ARGUMENT
        /// </summary>
        QNN_BACKEND_ERROR_INVALID_ARGUMENT = 4004,

        /// <summary>
        /// QNN_BACKEND_ERROR_OP_PACKAGE_NOT_FOUND
        /// </summary>
        QNN_BACKEND_ERROR_OP_PACKAGE_NOT_FOUND = 4005,

        /// <summary>
        /// QNN_BACKEND_ERROR_OP_PACKAGE_IF_PROVIDER_NOT_FOUND
        /// </summary>
        QNN_BACKEND_ERROR_OP_PACKAGE_IF_PROVIDER_NOT_FOUND = 4006,

        /// <summary>
        /// QNN_BACKEND_ERROR_OP_PACKAGE_REGISTRATION_FAILED
        /// </summary>
        QNN_BACKEND_ERROR_OP_PACKAGE_REGISTRATION_FAILED = 4007,

        /// <summary>
        /// QNN_BACKEND_ERROR_OP_PACKAGE_UNSUPPORTED_VERSION
        /// </summary>
        QNN_BACKEND_ERROR_OP_PACKAGE_UNSUPPORTED_VERSION = 4008,

        /// <summary>
        /// QNN_BACKEND_ERROR_OP_PACKAGE_DUPLICATE
        /// </summary>
        QNN_BACKEND_ERROR_OP_PACKAGE_DUPLICATE = 4009,

        /// <summary>
        /// QNN_BACKEND_ERROR_INCONSISTENT_CONFIG
        /// </summary>
        QNN_BACKEND_ERROR_INCONSISTENT_CONFIG = 4010,

        /// <summary>
        /// QNN_BACKEND_ERROR_INVALID_HANDLE
        /// </summary>
        QNN_BACKEND_ERROR_INVALID_HANDLE = 4011,

        /// <summary>
        /// QNN_BACKEND_ERROR_INVALID_CONFIG
        /// </summary>
        QNN_BACKEND_ERROR_INVALID_CONFIG = 4012,

        /// <summary>
        /// QNN_BACKEND_MAX_ERROR
        /// </summary>
        QNN_BACKEND_MAX_ERROR = 4999,

        /// <summary>
        /// QNN_BACKEND_ERROR_UNDEFINED
        /// </summary>
        QNN_BACKEND_ERROR_UNDEFINED = 0x7FFFFFFF
    }

    /// <summary>
    /// The new handle is written back through ref backend. The ulong result is a raw code to check
    /// against 0 or compare with QnnBackend_Error_t values.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong QnnBackend_CreateFn_t(
        nint logger,
        nint config,
        ref nint backend
    );

    /// <summary>
    /// QNN_CONTEXT_MIN_ERROR and QNN_CONTEXT_ERROR_INVALID_ARGUMENT share 5000, so a result of 5000
    /// reads as either name.
    /// </summary>
    public enum QnnContextError : uint
    {
        /// <summary>
        /// QNN_CONTEXT_MIN_ERROR
        /// </summary>
        QNN_CONTEXT_MIN_ERROR = 5000,

        /// <summary>
        /// QNN_CONTEXT_NO_ERROR
        /// </summary>
        QNN_CONTEXT_NO_ERROR = 0,
        /// <summary>
        /// These two values are taken from the common range rather than 5000–5999.
        /// </summary>
        QNN_CONTEXT_ERROR_UNSUPPORTED_FEATURE = 1000,
        QNN_CONTEXT_ERROR_MEM_ALLOC = 1002,

        /// <summary>
        /// QNN_CONTEXT_ERROR_INVALID_ARGUMENT
        /// </summary>
        QNN_CONTEXT_ERROR_INVALID_ARGUMENT = 5000,

        /// <summary>
        /// QNN_CONTEXT_ERROR_CTX_DOES_NOT_EXIST
        /// </summary>
        QNN_CONTEXT_ERROR_CTX_DOES_NOT_EXIST = 5001,
        QNN_CONTEXT_ERROR_INVALID_HANDLE = 5002,
        QNN_CONTEXT_ERROR_NOT_FINALIZED = 5003,
        QNN_CONTEXT_ERROR_BINARY_VERSION = 5004,

        /// <summary>
        /// QNN_CONTEXT_ERROR_CREATE_FROM_BINARY
        /// </summary>
        QNN_CONTEXT_ERROR_CREATE_FROM_BINARY = 5005,

        /// <summary>
        /// QNN_CONTEXT_ERROR_GET_BINARY_SIZE_FAILED
        /// </summary>
        QNN_CONTEXT_ERROR_GET_BINARY_SIZE_FAILED = 5006,

        /// <summary>
        /// QNN_CONTEXT_ERROR_GET_BINARY_FAILED
        /// </summary>
        QNN_CONTEXT_ERROR_GET_BINARY_FAILED = 5007,

        /// <summary>
        /// QNN_CONTEXT_ERROR_BINARY_CONFIGURATION
        /// </summary>
        QNN_CONTEXT_ERROR_BINARY_CONFIGURATION = 5008,

        /// <summary>
        /// QNN_CONTEXT_ERROR_SET_PROFILE
        /// </summary>
        QNN_CONTEXT_ERROR_SET_PROFILE = 5009,
        QNN_CONTEXT_ERROR_INVALID_CONFIG = 5010,

        /// <summary>
        /// QNN_CONTEXT_ERROR_BINARY_SUBOPTIMAL
        /// </summary>
        QNN_CONTEXT_ERROR_BINARY_SUBOPTIMAL = 5011,

        /// <summary>
        /// QNN_CONTEXT_ERROR_ABORTED
        /// </summary>
        QNN_CONTEXT_ERROR_ABORTED = 5012,

        /// <summary>
        /// QNN_CONTEXT_ERROR_TIMED_OUT
        /// </summary>
        QNN_CONTEXT_ERROR_TIMED_OUT = 5013,

        /// <summary>
        /// QNN_CONTEXT_MAX_ERROR
        /// </summary>
        QNN_CONTEXT_MAX_ERROR = 5999,

        /// <summary>
        /// QNN_CONTEXT_ERROR_UNDEFINED
        /// </summary>
        QNN_CONTEXT_ERROR_UNDEFINED = 0x7FFFFFFF
    }

    /// <summary>
    /// Takes the backend and device handles obtained earlier and returns the new context through
    /// ref context. The result is a raw ulong code.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong QnnContext_CreateFn_t(
    nint backend,
                    nint device,
                    nint config,
                    ref nint context);

    /// <summary>
    /// Frees a context. Passing profile as nint.Zero is how a call would go without a profile
    /// handle.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate QnnContextError QnnContext_FreeFn_t(nint context, nint profile);

    /// <summary>
    /// Creates a device handle through ref device, following the same pattern as
    /// QnnBackend_CreateFn_t.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong QnnDevice_CreateFn_t(
        nint logger,
        nint config,
        ref nint device
    );


    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong QnnDevice_FreeFn_t(nint device);

    /// <summary>
    /// inputs is marshaled to native only ([In]). outputs is copied both ways ([In][Out]), so
    /// fields that native code writes into the output structs are visible in the managed array
    /// after the call. The counts must match the array lengths passed in.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate QnnGraph_Error_t QnnGraphExecuteDelegate(
        nint graphHandle,
        [In] Qnn_Tensor_t[] inputs,
        uint numInputs,
        [In][Out] Qnn_Tensor_t[] outputs,
        uint numOutputs,
        nint profileHandle,
        nint signalHandle
    );

    /// <summary>
    /// Finalizes a graph before it is executed. The raw ulong result can be compared with
    /// QnnGraph_Error_t values.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong QnnGraph_FinalizeFn_t(
        nint graphHandle,
        nint profileHandle,
        nint signalHandle
    );

    /// <summary>
    /// Receives the message as a raw pointer, so the handler has to turn msg into a string itself.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QnnLog_Callback_t(
        int level,
        nint msg
    );

    /// <summary>
    /// logCallback is a raw function pointer, such as one from
    /// Marshal.GetFunctionPointerForDelegate. The delegate behind it must stay referenced while the
    /// log handle is in use.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong QnnLog_CreateFn_t(
        nint logCallback,
        int logLevel,
        ref nint logHandle
    );

    /// <summary>
    /// Releases a log handle and is typed with the profile error enum.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate QnnDelegates.QnnProfile_Error_t QnnLog_FreeFn_t(nint logger);

    /// <summary>
    /// Asks whether a capability identified by key is supported and returns a raw ulong result.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate ulong QnnProperty_HasCapabilityFn_t(uint key);

    /// <summary>
    /// Holds only the nested profile error enum, which the free delegates refer to as
    /// QnnDelegates.QnnProfile_Error_t.
    /// </summary>
    public static class QnnDelegates
    {
        [Flags]
        public enum QnnProfile_Error_t : uint
        {
            /// <summary>
            /// QNN_PROFILE_MIN_ERROR
            /// </summary>
            QNN_PROFILE_MIN_ERROR = 12000,

            /// <summary>
            /// QNN_PROFILE_NO_ERROR
            /// </summary>
            QNN_PROFILE_NO_ERROR = 0,

            /// <summary>
            /// QNN_PROFILE_ERROR_UNSUPPORTED
            /// </summary>
            QNN_PROFILE_ERROR_UNSUPPORTED = 1000,

            /// <summary>
            /// QNN_PROFILE_ERROR_INVALID_ARGUMENT
            /// </summary>
            QNN_PROFILE_ERROR_INVALID_ARGUMENT = 1004,

            /// <summary>
            /// QNN_PROFILE_ERROR_MEM_ALLOC
            /// </summary>
            QNN_PROFILE_ERROR_MEM_ALLOC = 1002,

            /// <summary>
            /// QNN_PROFILE_ERROR_INVALID_HANDLE
            /// </summary>
            QNN_PROFILE_ERROR_INVALID_HANDLE = 12000,
            /// <summary>
            /// Values 12001 and 12002 follow QNN_PROFILE_ERROR_INVALID_HANDLE, which shares 12000
            /// with QNN_PROFILE_MIN_ERROR.
            /// </summary>
            QNN_PROFILE_ERROR_HANDLE_IN_USE = 12001,
            QNN_PROFILE_ERROR_INCOMPATIBLE_EVENT = 12002,

            /// <summary>
            /// QNN_PROFILE_MAX_ERROR
            /// </summary>
            QNN_PROFILE_MAX_ERROR = 12999,

            /// <summary>
            /// QNN_PROFILE_ERROR_UNDEFINED
            /// </summary>
            QNN_PROFILE_ERROR_UNDEFINED = 0x7FFFFFFF
        }
    }

    /// <summary>
    /// Backed by ulong, so QnnGraphExecuteDelegate returns an 8-byte value. QNN_GRAPH_MIN_ERROR and
    /// QNN_GRAPH_ERROR_INVALID_ARGUMENT share 6000.
    /// </summary>
    public enum QnnGraph_Error_t : ulong
    {
        /// <summary>
        /// QNN_GRAPH_MIN_ERROR
        /// </summary>
        QNN_GRAPH_MIN_ERROR = 6000,

        /// <summary>
        /// QNN_GRAPH_NO_ERROR
        /// </summary>
        QNN_GRAPH_NO_ERROR = 0,
        /// <summary>
        /// Common-range codes that graph calls can also return, alongside the 6000–6999 range.
        /// </summary>
        QNN_GRAPH_ERROR_UNSUPPORTED_FEATURE = 1000,
        QNN_GRAPH_ERROR_MEM_ALLOC = 1002,
        QNN_GRAPH_ERROR_GENERAL = 1100,

        /// <summary>
        /// QNN_GRAPH_ERROR_INVALID_ARGUMENT
        /// </summary>
        QNN_GRAPH_ERROR_INVALID_ARGUMENT = 6000,

        /// <summary>
        /// QNN_GRAPH_ERROR_INVALID_HANDLE
        /// </summary>
        QNN_GRAPH_ERROR_INVALID_HANDLE = 6001,

        /// <summary>
        /// QNN_GRAPH_ERROR_GRAPH_DOES_NOT_EXIST
        /// </summary>
        QNN_GRAPH_ERROR_GRAPH_DOES_NOT_EXIST = 6002,

        /// <summary>
        /// QNN_GRAPH_ERROR_INVALID_NAME
        /// </summary>
        QNN_GRAPH_ERROR_INVALID_NAME = 6003,

        /// <summary>
        /// QNN_GRAPH_ERROR_INVALID_TENSOR
        /// </summary>
        QNN_GRAPH_ERROR_INVALID_TENSOR = 6004,
        QNN_GRAPH_ERROR_INVALID_OP_CONFIG = 6005,
        QNN_GRAPH_ERROR_SET_PROFILE = 6006,
        QNN_GRAPH_ERROR_UNCONNECTED_NODE = 6007,
        QNN_GRAPH_ERROR_CREATE_FAILED = 6020,
        QNN_GRAPH_ERROR_OPTIMIZATION_FAILED = 6021,
        QNN_GRAPH_ERROR_FINALIZE_FAILED = 6022,
        QNN_GRAPH_ERROR_GRAPH_NOT_FINALIZED = 6023,
        QNN_GRAPH_ERROR_GRAPH_FINALIZED = 6024,
        QNN_GRAPH_ERROR_EXECUTION_ASYNC_FIFO_FULL = 6025,
        QNN_GRAPH_ERROR_SIGNAL_IN_USE = 6030,
        QNN_GRAPH_ERROR_ABORTED = 6031,
        QNN_GRAPH_ERROR_PROFILE_IN_USE = 6032,
        QNN_GRAPH_ERROR_TIMED_OUT = 6033,
        QNN_GRAPH_ERROR_SUBGRAPH = 6034,
        QNN_GRAPH_ERROR_DISABLED = 6035,
        QNN_GRAPH_ERROR_DYNAMIC_TENSOR_SHAPE = 6036,
        QNN_GRAPH_ERROR_TENSOR_SPARSITY = 6037,
        QNN_GRAPH_ERROR_EARLY_TERMINATION = 6038,

        /// <summary>
        /// QNN_GRAPH_MAX_ERROR
        /// </summary>
        QNN_GRAPH_MAX_ERROR = 6999,

        /// <summary>
        /// QNN_GRAPH_ERROR_UNDEFINED
        /// </summary>
        QNN_GRAPH_ERROR_UNDEFINED = 0x7FFFFFFF
    }

    /// <summary>
    /// Backed by int, and numbered from 0 for ERROR upward.
    /// </summary>
    public enum QnnLog_Level_t
    {
        QNN_LOG_LEVEL_ERROR = 0,
        QNN_LOG_LEVEL_WARN = 1,
        QNN_LOG_LEVEL_INFO = 2,
        /// <summary>
        /// Takes the implicit next value, 3, after INFO = 2.
        /// </summary>
        QNN_LOG_LEVEL_DEBUG
    }


    /// <summary>
    /// Two Qnn_Version_t values in declaration order, core version first and backend version
    /// second.
    /// </summary>
    public struct Qnn_ApiVersion_t
    {
        public Qnn_Version_t CoreApiVersion;
        public Qnn_Version_t BackendApiVersion;
    }

    /// <summary>
    /// scaleOffset points to numScaleOffsets entries. This struct does not manage that memory.
    /// </summary>
    public struct Qnn_AxisScaleOffset_t
    {
        public int axis;          // Axis changes per channel
        public uint numScaleOffsets; // Number of scale offsets
        public nint scaleOffset;   // Pointer to array of Qnn_ScaleOffset_t
    }

    /// <summary>
    /// Three 4-byte fields in sequential layout, 12 bytes in all.
    /// </summary>
    public struct Qnn_BwScaleOffset_t
    {
        public uint bitwidth;     // Bitwidth of the values
        public float scale;       // Scale for each element
        public int offset;        // Offset for each element
    }

    public struct Qnn_ClientBuffer_t
    {
        public nint data;
        public uint dataSize;
    }

    /// <summary>
    /// Backed by uint, so it takes the 4 bytes at offset 24 in both tensor structs. These values
    /// are matched against native codes by number, so no entry may be renumbered.
    /// </summary>
    public enum Qnn_DataType_t : uint
    {
        // FIXED POINT VALUES
        /// <summary>
        /// QNN_DATATYPE_INT_8
        /// </summary>
        QNN_DATATYPE_INT_8 = 0x0008,

        /// <summary>
        /// QNN_DATATYPE_INT_16
        /// </summary>
        QNN_DATATYPE_INT_16 = 0x0016,

        /// <summary>
        /// QNN_DATATYPE_INT_32
        /// </summary>
        QNN_DATATYPE_INT_32 = 0x0032,

        /// <summary>
        /// QNN_DATATYPE_INT_64
        /// </summary>
        QNN_DATATYPE_INT_64 = 0x0064,

        /// <summary>
        /// QNN_DATATYPE_UINT_8
        /// </summary>
        QNN_DATATYPE_UINT_8 = 0x0108,

        /// <summary>
        /// QNN_DATATYPE_UINT_16
        /// </summary>
        QNN_DATATYPE_UINT_16 = 0x0116,

        /// <summary>
        /// QNN_DATATYPE_UINT_32
        /// </summary>
        QNN_DATATYPE_UINT_32 = 0x0132,

        /// <summary>
        /// QNN_DATATYPE_UINT_64
        /// </summary>
        QNN_DATATYPE_UINT_64 = 0x0164,

        // FLOATING POINT VALUES

        /// <summary>
        /// QNN_DATATYPE_FLOAT_16
        /// </summary>
        QNN_DATATYPE_FLOAT_16 = 0x0216,

        /// <summary>
        /// QNN_DATATYPE_FLOAT_32
        /// </summary>
        QNN_DATATYPE_FLOAT_32 = 0x0232,

        /// <summary>
        /// QNN_DATATYPE_FLOAT_64
        /// </summary>
        QNN_DATATYPE_FLOAT_64 = 0x0264,
        /// <summary>
        /// Fixed-point variants continue the same numbering and must likewise keep these exact
        /// values.
        /// </summary>
        QNN_DATATYPE_SFIXED_POINT_4 = 0x0304,
        QNN_DATATYPE_SFIXED_POINT_8 = 0x0308,
        QNN_DATATYPE_SFIXED_POINT_16 = 0x0316,
        QNN_DATATYPE_SFIXED_POINT_32 = 0x0332,
        QNN_DATATYPE_UFIXED_POINT_4 = 0x0404,
        QNN_DATATYPE_UFIXED_POINT_8 = 0x0408,
        QNN_DATATYPE_UFIXED_POINT_16 = 0x0416,
        QNN_DATATYPE_UFIXED_POINT_32 = 0x0432,

        // Datatype of String
        QNN_DATATYPE_STRING = 0x608,

        // Bool type that directly maps to int8, where "0" maps to int8 "0" and "1" maps to int8 "1"
        QNN_DATATYPE_BOOL_8 = 0x508,

        /// <summary>
        /// QNN_DATATYPE_UNDEFINED
        /// </summary>
        QNN_DATATYPE_UNDEFINED = 0x7FFFFFFF
    }

    /// <summary>
    /// Backed by uint. Only 0 and 1 are real choices, and 0x7FFFFFFF marks an unset value.
    /// </summary>
    public enum Qnn_Definition_t : uint
    {
        /// <summary>
        /// Choose a Qnn implementation for this variable
        /// </summary>
        QNN_DEFINITION_IMPL_GENERATED = 0,

        /// <summary>
        /// Provide a definition for this variable
        /// </summary>
        QNN_DEFINITION_DEFINED = 1,

        /// <summary>
        /// QNN_DEFINITION_UNDEFINED
        /// </summary>
        QNN_DEFINITION_UNDEFINED = 0x7FFFFFFF
    }

    /// <summary>
    /// Selects how quantizeParams is read. The four encodings are numbered 0 to 3, and 0x7FFFFFFF
    /// marks an undefined encoding.
    /// </summary>
    public enum Qnn_QuantizationEncoding_t : uint
    {
        /// <summary>
        /// Scale-offset encoding
        /// </summary>
        QNN_QUANTIZATION_ENCODING_SCALE_OFFSET = 0,

        /// <summary>
        /// Axis scale-offset encoding
        /// </summary>
        QNN_QUANTIZATION_ENCODING_AXIS_SCALE_OFFSET = 1,

        /// <summary>
        /// Bitwidth scale-offset encoding
        /// </summary>
        QNN_QUANTIZATION_ENCODING_BW_SCALE_OFFSET = 2,

        /// <summary>
        /// Bitwidth axis scale-offset encoding
        /// </summary>
        QNN_QUANTIZATION_ENCODING_BW_AXIS_SCALE_OFFSET = 3,

        /// <summary>
        /// QNN_QUANTIZATION_ENCODING_UNDEFINED
        /// </summary>
        QNN_QUANTIZATION_ENCODING_UNDEFINED = 0x7FFFFFFF
    }
}
