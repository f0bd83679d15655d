/*
 * Implements IHiddenBrowserService by logging the requested URL at info level; no browser is
 * opened.
 */
using MetroLog;

namespace Solrivex.Common.Attribution
{
    public class HiddenBrowserServiceStub : IHiddenBrowserService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HiddenBrowserServiceStub>();

        public void OpenHiddenBrowser(string url)
        {
            Log.Info("Attempt to open HiddenBrowser: " + url);
        }
    }
}
