/*
 * Wraps one SmartHealthStatusProperties value in a struct. The constructor chains to this(), so
 * the field starts at its default before the given value is assigned; a default instance holds
 * that type's default value.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    #region Using Directives

    using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.DataTypes;

    #endregion // Using Directives

    public struct TotalSmartHealthStatusInfo
        {
        #region class member Declarations

        public SmartHealthStatusProperties SmartHealthStatusProperties;

        #endregion //class member Declarations

        #region Constructor Section

        public TotalSmartHealthStatusInfo(SmartHealthStatusProperties smartHealthStatusProperties) : this()
            {
            SmartHealthStatusProperties = smartHealthStatusProperties;
            }
        #endregion // Constructor Section
        }
}
