/*
 * Implements IBrowser with an OpenPage that ignores its URI entirely.
 */
namespace Solrivex.Common.Services
{
    public class BrowserStub : IBrowser
    {
        public void OpenPage(string uri)
        {
        }
    }
}
