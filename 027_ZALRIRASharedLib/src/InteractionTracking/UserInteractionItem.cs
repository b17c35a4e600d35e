/*
 * Extends the framework's interaction record with the application area where the interaction
 * happened.
 */
using ZALRIRA.SharedLib.Enums;
using ToolFrameworkPackage.LogRecordModels;

namespace ZALRIRA.SharedLib.InteractionTracking;

public class UserInteractionItem : UserInteractionRecord
{
    #region Public Properties

    public ApplicationArea ApplicationArea { get; set; }

    #endregion
}
