/*
 * Takes one URL string to open in a hidden browser.
 */
namespace Solrivex.Common.Attribution
{
    public interface IHiddenBrowserService
    {
        void OpenHiddenBrowser(string url);
    }
}
