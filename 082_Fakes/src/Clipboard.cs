/*
 * Clipboard stub whose SetText discards the given text.
 */
using Interfaces;

namespace Fakes
{
	public class Clipboard : IClipboard
	{
		public void SetText(string text)
		{
		}
}
}
