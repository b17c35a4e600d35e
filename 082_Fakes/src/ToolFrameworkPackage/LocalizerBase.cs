using System.Runtime.CompilerServices;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
	/// <summary>
	/// Base class for the Localizer components.  Inherit from this base class when creating additional string localizers
	/// that reside in other dlls.
	/// </summary>
	public abstract class LocalizerBase
	{
		/// <summary>
		/// Gets the localized string of the specified key.
		/// </summary>
		/// <param name="key">The name of the string to retrieve from the resource file.</param>
		/// <returns>The localized string.</returns>
		public abstract string GetLocalizedString(string key);

		/// <summary>
		/// Gets the invariant string of the specified key
		/// </summary>
		/// <param name="key">The name (key) of the string to retrieve from the resource file.</param>
		/// <returns>The invariant string.</returns>
		public abstract string GetInvariantString(string key);
	}
}
