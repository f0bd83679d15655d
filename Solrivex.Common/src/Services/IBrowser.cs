/*
 * Opens a page given as a URI string.
 */
namespace Solrivex.Common.Services
{
    public interface IBrowser
    {
        void OpenPage(string uri);
    }
}
