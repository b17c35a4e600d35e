/*
 * Maps three StatusId values to a pair of fixed integer code and StringTable message, for lookup
 * by status.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using App.Strings;
    using CDXCore;
    using System;
    using System.Collections.Generic;

    public class OverallVideoResultCodes
    {
        /// <summary>
        /// Holds only DiagFail, NotExecuted and Canceled. Reading any other StatusId through the
        /// indexer throws KeyNotFoundException, so use TryGetValue when the status may be something
        /// else.
        /// </summary>
        public static readonly Dictionary<StatusId, ValueTuple<int, String>> Values =
            new Dictionary<StatusId, ValueTuple<int, string>>
            {
                {
                    StatusId.DiagFail,
                        new ValueTuple<int, string>(
                        208000000, StringTable.GetText45()
                    )
                },
                {
                    StatusId.NotExecuted,
                        new ValueTuple<int, string>(
                        708000000,
                        StringTable.GetText46()
                    )
                },
                {
                    StatusId.Canceled,
                        new ValueTuple<int, string>(
                        808000000,
                        StringTable.GetText47()
                    )
                }
            };
    }
}
