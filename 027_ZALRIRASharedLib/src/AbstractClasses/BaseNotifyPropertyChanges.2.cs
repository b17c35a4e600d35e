namespace ZALRIRA.SharedLib.AbstractClasses;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;


/// <summary>
/// Add to your ViewModel. 
/// Do not write base class, if the existing class implements base class too.
/// </summary>
public abstract class BaseNotifyPropertyChanges : INotifyPropertyChanging, INotifyPropertyChanged, IDisposable
{
    public event PropertyChangingEventHandler? PropertyChanging;
    public event PropertyChangedEventHandler? PropertyChanged;


    /// <summary>
    /// Raise Property changing Event.
    /// </summary>
    protected void RaisePropertyChanging([CallerMemberName]string name = null!)
    {
        PropertyChangingEventArgs e = new PropertyChangingEventArgs(name);
        PropertyChanging?.Invoke(this, e);

    }

    /// <summary>
    /// Raise Property changing Event
    /// </summary>
    protected void RaisePropertyChanging(object sender, PropertyChangingEventArgs e) => PropertyChanging?.Invoke(sender, e);

    /// <summary>
    /// Raise PropertyChanged Event
    /// </summary>
    protected void RaisePropertyChanged([CallerMemberName]string name = null!)
    {
        PropertyChangedEventArgs e = new PropertyChangedEventArgs(name);
        PropertyChanged?.Invoke(this, e);
    }

    /// <summary>
    /// Raise PropertyChanged Event
    /// </summary>
    protected void RaisePropertyChanged(object sender, PropertyChangedEventArgs e) => PropertyChanged?.Invoke(sender, e);


    /// <summary>
    /// Sets the value of a property and raises the appropriate events.
    /// Recommended practice for Property setter.
    /// </summary>
    /// <param name="storage">field for the value</param>
    /// <param name="value">new value</param>
    /// <param name="name">auto filled property name who called this method</param>
    protected void SetProperty<TValue>(ref TValue storage, TValue value, [CallerMemberName] string name = null!)
    {
        // An equal value returns early, so neither event fires and the field is not written.
        bool cancont = EqualityComparer<TValue>.Default.Equals(storage, value);
        if (cancont)
        {
            return;
        }
        // Changing fires before the write and Changed after it, so handlers can read both the old
        // and the new value.
        RaisePropertyChanging(name);
        storage = value;
        RaisePropertyChanged(name);
    }




    private void backing_Dispose()
    {
        PropertyChanged = null;
        PropertyChanging = null;
    }

    /// <summary>
    /// Clearing both events drops every subscriber, so handlers added before Dispose are never
    /// called again.
    /// </summary>
    public virtual void Dispose()
    {
        backing_Dispose();
    }


}
