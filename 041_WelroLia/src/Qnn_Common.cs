using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace WelroLia
{
    /// <summary>
    /// An enum which holds Qnn tensor memtypes, which can be either raw memory or some mem handle
    /// </summary>
    public enum Qnn_TensorMemType_t : uint
    {
        /// Indicates tensor backing memory will be passed as raw native memory.
        QNN_TENSORMEMTYPE_RAW = 0x00000000,
        /// Indicates tensor backing memory will be passed as a mem hanlde object.
        QNN_TENSORMEMTYPE_MEMHANDLE = 0x00000001,
        /// <summary>
        /// 0x7FFFFFFF is the largest signed 32-bit value, so the sentinel stays representable as a
        /// native int.
        /// </summary>
        QNN_TENSORMEMTYPE_UNDEFINED = 0x7FFFFFFF
    }
    public enum Qnn_TensorType_t : uint
    {
        /// Tensors that are passed to Graph execution by the user as input
        QNN_TENSOR_TYPE_APP_WRITE = 0x00000000,
        /// Tensors that are returned back to the user after Graph execution
        QNN_TENSOR_TYPE_APP_READ = 0x00000001,
        /// Tensors that are passed to Graph execution by the user who can also expect 
        /// the data back after Graph Execution
        QNN_TENSOR_TYPE_APP_READWRITE = 0x00000002,
        /// Constant Tensors of the graph that are internal to the Graph
        QNN_TENSOR_TYPE_NATIVE = 0x00000003,
        /// Static Tensor, whose values are provided during GraphCreation and are constant.
        QNN_TENSOR_TYPE_STATIC = 0x00000004,
        /// Tensor representing optional input with no data, should be graph validated.
        QNN_TENSOR_TYPE_NULL = 0x00000005,
        QNN_TENSOR_TYPE_UNDEFINED = 0x7FFFFFFF
    }
    /// <summary>
    /// Versions are distinct values; 1|2 gives 3, which is not a defined version.
    /// </summary>
    [Flags]
    public enum Qnn_TensorVersion_t : uint
    {
        QNN_TENSOR_VERSION_1 = 1,
        QNN_TENSOR_VERSION_2 = 2,
        QNN_TENSOR_VERSION_UNDEFINED = 0x7FFFFFFF
    }
    /// <summary>
    /// Unlike the native-facing enums above, this uses the default int base type.
    /// </summary>
    public enum StatusCode
    {
        SUCCESS = 0,              // Status Code ok
        FAILURE = 1,              // General failure
        FAIL_LOAD_BACKEND = 2,     // Error loading backend .so
        FAIL_LOAD_MODEL = 3,       // Error loading model .so
        FAIL_SYM_FUNCTION = 4,     // Error loading model symbols from .so
        FAIL_GET_INTERFACE_PROVIDERS = 5,    // Error fetching function pointers to backend implementation
        FAIL_LOAD_SYSTEM_LIB = 6,  // Error loading system .so
    };
    /// <summary>
    /// Field order and uint width must stay as declared, since the struct is copied field-by-field
    /// to native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Qnn_Version_t
    {
        public uint Major;
        public uint Minor;
        public uint Patch;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct Qnn_ScaleOffset_t
    {
        public float scale;
        public Int32 offset;
    }
    /// <summary>
    /// Explicit layout mirrors a native union: the four encoding fields all start at byte 8 and
    /// overlap, so writing one overwrites the others.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Qnn_QuantizeParams_t
    {
        [FieldOffset(0)]
        public WelroLia.Qnn_Definition_t encodingDefinition;
        /// <summary>
        /// Placing this at offset 4 leaves encodingDefinition at most 4 bytes; a wider type would
        /// overlap it.
        /// </summary>
        [FieldOffset(4)]
        public WelroLia.Qnn_QuantizationEncoding_t quantizationEncoding;
        /// <summary>
        /// Only the overlapping field matching quantizationEncoding holds valid data; reading any
        /// other one gives reinterpreted bytes.
        /// </summary>
        [FieldOffset(8)]
        public WelroLia.Qnn_ScaleOffset_t scaleOffsetEncoding;
        [FieldOffset(8)]
        public WelroLia.Qnn_AxisScaleOffset_t axisScaleOffsetEncoding;
        [FieldOffset(8)]
        public WelroLia.Qnn_BwScaleOffset_t bwScaleOffsetEncoding;
        [FieldOffset(8)]
        public WelroLia.Qnn_BwAxisScaleOffset_t bwAxisScaleOffsetEncoding;
    }
    /// <summary>
    /// Structs default to sequential layout, so declaration order here is the native order.
    /// </summary>
    public struct Qnn_SparseLayoutHybridCoo_t
    {
        /// Number of elements specified in the tensor.
        public uint NumSpecifiedElements;
        /// Number of leading sparse dimensions in the tensor.
        public uint NumSparseDimensions;
    };

    public struct Qnn_SparseParams_t
    {
        public Qnn_SparseLayoutType_t type;
        public Qnn_SparseLayoutHybridCoo_t hybridCoo;
    }
}
