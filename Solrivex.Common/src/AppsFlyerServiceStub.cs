/*
 * An IAppsFlyerService that does nothing: it returns an empty InstallationInfo and an empty UID,
 * always reports the info as not ready, and discards launches and events.
 */
namespace Solrivex.Common
{
    public class AppsFlyerServiceStub : IAppsFlyerService
    {
        public InstallationInfo GetInstallationInfo()
        {
            return new InstallationInfo();
        }

        public string AppsFlyerUid
        {
            get { return string.Empty; }
        }

        public bool InstallationInfoIsReady()
        {
            return false;
        }

        public void TrackAppLaunch()
        {
        }

        public void TrackEvent(AppsFlyerEvent evnt)
        {
        }
    }
}
