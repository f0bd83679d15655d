/*
 * Extends IInAppView with a full-screen flag, opening a URI, and closing the in-app.
 */
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.Inapps.Services
{
    public interface IBrowserInAppView : IInAppView
    {
        bool RunAsFullScreen { get; set; }

        void OpenUri(string uri);
        void CloseInApp();
    }
}
