using System;
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Provides access to the default hardware instance.
    /// </summary>
    /// <typeparam name="E">Type of event arguments for this hardware component.</typeparam>
    public interface IHardwareManager<E>
    {
        /// <summary>
        /// Gets the default hardware instance.
        /// </summary>
        IHardware<E> GetDefault();
    }

    /// <summary>
    /// Interface for hardware monitoring and event handling.
    /// </summary>
    /// <typeparam name="E">Type of event arguments for this hardware component.</typeparam>
    public interface IHardware<E>
    {
        /// <summary>
        /// Event that fires when hardware status changes.
        /// </summary>
        event EventHandler<E> Event;

        /// <summary>
        /// Fires an initial event to notify subscribers of the current hardware state.
        /// </summary>
        void FireInitialEvent();

        /// <summary>
        /// Gets or sets the minimum event period for hardware polling.
        /// </summary>
        TimeSpan MinimumEventPeriod { get; set; }

    }

    /// <summary>
    /// Provides access to all instances of a hardware component.
    /// </summary>
    /// <typeparam name="E">Type of event arguments for this hardware component.</typeparam>
    public interface IMultiHardwareManager<E> where E : EventArgs
    {
        /// <summary>
        /// Gets all hardware instances.
        /// </summary>
        List<IMultiHardware<E>> GetInstances();
    }

    /// <summary>
    /// Hardware component that may exist in several instances.
    /// </summary>
    /// <typeparam name="E">Type of event arguments for this hardware component.</typeparam>
    public interface IMultiHardware<E> : IHardware<E> where E : EventArgs
    {
        /// <summary>
        /// Gets the identifier of this instance.
        /// </summary>
        string Instance { get; }
    }

}
