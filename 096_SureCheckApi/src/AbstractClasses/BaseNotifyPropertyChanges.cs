/*
 * Gives derived classes change notification: SetProperty raises PropertyChanging, stores the new
 * value and then raises PropertyChanged, and Dispose drops every subscriber to both events.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SureCheckApi.AbstractClasses
{
	public abstract class BaseNotifyPropertyChanges : INotifyPropertyChanging, INotifyPropertyChanged, System.IDisposable
	{
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanging([CallerMemberName] string name = null)
		{
			var args = new PropertyChangingEventArgs(name);
			PropertyChanging?.Invoke(this, args);
		}

		protected void RaisePropertyChanging(object sender, PropertyChangingEventArgs e)
			=> PropertyChanging?.Invoke(sender, e);

		protected void RaisePropertyChanged([CallerMemberName] string name = null)
		{
			var args = new PropertyChangedEventArgs(name);
			PropertyChanged?.Invoke(this, args);
		}

		protected void RaisePropertyChanged(object sender, PropertyChangedEventArgs e)
			=> PropertyChanged?.Invoke(sender, e);

		/// <summary>
		/// Skips the update only when the old value is non-null and Equals the new one, so null
		/// replaced by null still raises both events, while "a" replaced by "a" returns without
		/// raising either.
		/// </summary>
		protected void SetProperty<T>(ref T storage, T value, [CallerMemberName] string name = null)
		{
			if (storage != null && storage.Equals(value))
			{
				return;
			}

			RaisePropertyChanging(name);
			storage = value;
			RaisePropertyChanged(name);
		}

		private void CleanUp()
		{
			PropertyChanged = null;
			PropertyChanging = null;
		}

		/// <summary>
		/// After this, no earlier subscriber receives further notifications.
		/// </summary>
		public virtual void Dispose() => CleanUp();
	}
}
