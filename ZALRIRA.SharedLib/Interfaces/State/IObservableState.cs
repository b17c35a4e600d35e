using System.ComponentModel;

namespace ZALRIRA.SharedLib.Interfaces.State
{
    /// <summary>
    /// A UI state whose property changes the components listen to.
    /// </summary>
    public interface IObservableState : INotifyPropertyChanged
    {
    }
}
