/*
 * Implements IClipboard with a Copy that discards the text.
 */
namespace Solrivex.Common.Services
{
    public class ClipboardStub : IClipboard
    {
        public void Copy(string text)
        {
        }
    }
}
