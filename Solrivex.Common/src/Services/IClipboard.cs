/*
 * Copies the given text to the clipboard.
 */
namespace Solrivex.Common.Services
{
    public interface IClipboard
    {
        void Copy(string text);
    }
}
