/*
 * Names a list of interaction records for use within this assembly.
 */
using ZALRIRA.SharedLib.InteractionTracking;
using ToolFrameworkPackage.LogRecordModels;

namespace ZALRIRA.SharedLib.InteractionTracking;

internal class UserInteractionRecordList : List<UserInteractionRecord>
{

}
