using System.Collections.Concurrent;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Represents a dictionary that associates string keys with instances of a specified type T, supporting concurrent
    /// access and notifications for device discovery events.
    /// </summary>
    /// <remarks>InstanceDictionary<T> extends ConcurrentDictionary to provide thread-safe access and
    /// modification, and introduces events that fire when device discovery starts and completes. This allows
    /// subscribers to react to discovery lifecycle changes. The class is suitable for scenarios where tracking the
    /// presence or removal of device instances is required, such as device management or monitoring applications. All
    /// standard concurrent dictionary operations are supported, making it interchangeable with ConcurrentDictionary for
    /// most use cases.</remarks>
    /// <typeparam name="T">The type of reference objects stored as values in the dictionary. Must be a reference type.</typeparam>
    public class InstanceDictionary<T> : ConcurrentDictionary<string, T>, IInstanceDictionary<T> where T : class
    {

        /// <summary>
        /// Handlers passed here are added to the field initializers' no-op handlers, so raising
        /// either event never finds it null unless all handlers are removed.
        /// </summary>
        public InstanceDictionary(EventHandler<DateTime>? discoveryStarted = null, EventHandler<DateTime>? discoveryCompleted = null ) : base()
        {
            if (discoveryStarted is not null)
            {
                DiscoveryStarted += discoveryStarted;
            }
            if (discoveryCompleted is not null)
            {
                DiscoveryCompleted += discoveryCompleted;
            }
        }

        /// <summary>
        /// Copies the given entries into the new dictionary; no discovery handlers can be attached
        /// through this overload, only the no-op defaults.
        /// </summary>
        public InstanceDictionary(Dictionary<string,T> dictionary): base(dictionary)
        {
            DiscoveryStarted = (s, e) => { };
            DiscoveryCompleted = (s, e) => { };
        }

        /// <summary>
        /// Occurs when a device discovery operation starts.
        /// </summary>
        public event EventHandler<DateTime>? DiscoveryStarted = (s, e) => { };

        public event EventHandler<DateTime>? DiscoveryCompleted = (s, e) => { };

        /// <summary>
        /// Replaces the contents of the current dictionary with the entries of the specified instance dictionary.
        /// </summary>
        /// <remarks>All existing entries are cleared first, then every entry of the provided dictionary is
        /// added or overwrites an entry with the same key.</remarks>
        /// <param name="instanceDictionary">The dictionary containing the device instances to use for the update. Cannot be null.</param>
        public void Replace(InstanceDictionary<T> instanceDictionary)
        {

            // Clear and the following adds are separate operations, so a concurrent reader can see
            // an empty or partly filled dictionary.
            Clear();
            foreach (var item in instanceDictionary)
            {
                // Since Clear ran first, the update delegate only matters for duplicate keys or a
                // concurrent writer; either way the incoming value wins.
                AddOrUpdate(item.Key, item.Value, (key, existing) => item.Value);
            }

        }
    }
}
