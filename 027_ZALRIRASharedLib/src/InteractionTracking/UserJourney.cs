/*
 * A list of user interaction records under its own type name, with no added members.
 */
namespace ZALRIRA.SharedLib.InteractionTracking
{
	internal class UserJourney : List<ToolFrameworkPackage.LogRecordModels.UserInteractionRecord>
	{

	}
}
