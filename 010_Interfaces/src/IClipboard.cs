/*
 * Contract with one method that places a text value on a clipboard.
 */
namespace Interfaces
{
    public interface IClipboard
    {
        void SetText(string text);
    }
}
