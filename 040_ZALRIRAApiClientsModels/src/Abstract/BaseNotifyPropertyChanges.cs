/*
 * Lets derived models raise change notifications. A property setter calls SetField, which does
 * nothing when the new value equals the stored one under the type's default equality comparer.
 * Otherwise it raises PropertyChanging, stores the value and then raises PropertyChanged. Dispose
 * drops every subscriber of both events.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZALRIRA.ApiClients.Models.Abstract;

public abstract class BaseNotifyPropertyChanges : INotifyPropertyChanged, INotifyPropertyChanging, IDisposable
{
    public event PropertyChangedEventHandler?  PropertyChanged;
    public event PropertyChangingEventHandler? PropertyChanging;

    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null!) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    protected void RaisePropertyChanging([CallerMemberName] string propertyName = null!) =>
        PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null!)
    {
        // Returning false lets callers skip follow-up work; for example, setting a string property
        // from "a" to "a" raises no event.
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        RaisePropertyChanging(propertyName);

        field = value;

        RaisePropertyChanged(propertyName);

        return true;
    }

    public virtual void Dispose()
    {
        PropertyChanged = null;
        PropertyChanging = null;
    }
}
