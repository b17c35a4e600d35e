/*
 * Names the integer result codes for registering and unregistering BIOS CPU event notifications,
 * and maps each code to a message string in one of two dictionaries.
 */
namespace Ixvevo.Bridge.Client.SDKs.CpuSDK.Enums
{
    public sealed class BiosCpuEventNotificationResult
    {
        /// <summary>
        /// Register-side codes 0 to 3. These are mutable static fields, not constants, and
        /// ResultMessages reads their values once when the type initializes, so reassigning a field
        /// later does not re-key the dictionary.
        /// </summary>
        public static int EventListeningStopped = 0;
        public static int SpecifiedEventIdWasAdded = 1;
        public static int ChangedToAllEventsListening = 2;
        public static int SpecifiedEventIdIsAlreadyRegistered = 3;

        /// <summary>
        /// Unregister-side codes reuse the values 0 to 3, so a code alone does not show which
        /// operation produced it. The caller must pick the dictionary that matches the call.
        /// </summary>
        public static int RequestedStopEventListening = 0;
        public static int SpecifiedEventIdWasRemoved = 1;
        public static int BiosEventNotificationNotRegistered = 2;
        public static int SpecifiedEventIdIsNotRegistered = 3;

        /// <summary>
        /// Texts of the register-side codes. The unregister-side codes use the same keys 0 to 3,
        /// so their texts are kept apart in UnregisterResultMessages.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, string> ResultMessages = new System.Collections.Generic.Dictionary<int, string>() {
            [EventListeningStopped] = "Enum_BiosCpuEventNotificationResult_EventListeningStopped",
            [SpecifiedEventIdWasAdded] = "Enum_BiosCpuEventNotificationResult_SpecifiedEventIdWasAdded",
            [ChangedToAllEventsListening] = "Enum_BiosCpuEventNotificationResult_ChangedToAllEventsListening",
            [SpecifiedEventIdIsAlreadyRegistered] = "Enum_BiosCpuEventNotificationResult_SpecifiedEventIdIsAlreadyRegistered"
        };

        /// <summary>
        /// For example, key 2 here gives the BiosEventNotificationNotRegistered string, while
        /// ResultMessages gives ChangedToAllEventsListening. A code outside 0 to 3 is in neither
        /// dictionary, so indexing with it throws KeyNotFoundException.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, string> UnregisterResultMessages = new System.Collections.Generic.Dictionary<int, string>() {
            [RequestedStopEventListening] = "Enum_BiosCpuEventNotificationResult_RequestedStopEventListening",
            [SpecifiedEventIdWasRemoved] = "Enum_BiosCpuEventNotificationResult_SpecifiedEventIdWasRemoved",
            [BiosEventNotificationNotRegistered] = "Enum_BiosCpuEventNotificationResult_BiosEventNotificationNotRegistered",
            [SpecifiedEventIdIsNotRegistered] = "Enum_BiosCpuEventNotificationResult_SpecifiedEventIdIsNotRegistered"
        };
    }
}
