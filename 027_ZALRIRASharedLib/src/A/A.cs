// ReSharper disable once CheckNamespace
using ZALRIRA.SharedLib.InteractionTracking;
using ToolFrameworkPackage.LogRecordModels;

namespace A;

/// <summary>
/// Adds no members of its own; it is a plain list of interaction records.
/// </summary>
internal class A : List<UserInteractionRecord>
{

}
