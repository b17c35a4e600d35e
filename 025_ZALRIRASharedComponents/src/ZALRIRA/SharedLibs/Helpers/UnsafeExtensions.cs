using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZALRIRA.SharedLibs.Helpers;

/// <summary>
/// Unsafe扩展类
/// </summary>
internal sealed class UnsafeExtensions
{
    /// <summary>
    /// 解释成指定的指定长度的Span类型
    /// </summary>
    /// <typeparam name="TFrom">来源类型</typeparam>
    /// <typeparam name="TTo">目标类型</typeparam>
    /// <param name="buffer">实例对象</param>
    /// <param name="length">长度</param>
    internal static ReadOnlySpan<TTo> AsSpan<TFrom, TTo>(in TFrom buffer, int length)
    {
        // Length counts TTo elements, not bytes or TFrom items. For example, a 16-byte struct read
        // as int allows at most 4. Nothing checks that the length stays inside buffer.
        return MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<TFrom, TTo>(ref Unsafe.AsRef(in buffer)), length);
    }

    /// <summary>
    /// 以指定的[缩进][步]解释
    /// </summary>
    /// <typeparam name="TBase">基类型</typeparam>
    /// <typeparam name="TSub">目标类型</typeparam>
    /// <param name="source">实例对象</param>
    /// <param name="index">偏移</param>
    internal static ref TSub As<TBase, TSub>(ref TBase source, int index)
    {
        // The index steps in units of TSub's size, not TBase's. Index 3 with TSub as long lands 24
        // bytes past source.
        return ref Unsafe.Add(ref Unsafe.As<TBase, TSub>(ref source), index);
    }
}
