/*
 * Reinterprets memory as another element type without copying.
 */
namespace ZALRIRA.SharedLib.Helpers;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal sealed class SpanHelper
{

    /// <summary>
    /// Count is measured in TTo elements, starting at buffer.
    /// </summary>
    internal static ReadOnlySpan<TTo> AsReadOnlySpan<TFrom, TTo>(in TFrom buffer, int count) => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<TFrom, TTo>(ref Unsafe.AsRef(in buffer)), count);

    /// <summary>
    /// The offset is measured in TTo elements, not bytes.
    /// </summary>
    internal static ref TTo AddElementOffset<TFrom, TTo>(ref TFrom source, int elementOffset) => ref Unsafe.Add(ref Unsafe.As<TFrom, TTo>(ref source), elementOffset);

}
