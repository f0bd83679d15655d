/*
 * AppsFlyer access: install info with a readiness check, launch and event tracking, and the
 * AppsFlyer uid.
 */
namespace Solrivex.Common
{
	public interface IAppsFlyerService
	{
		InstallationInfo GetInstallationInfo();
		bool InstallationInfoIsReady();
		void TrackAppLaunch();
		void TrackEvent(AppsFlyerEvent evnt);
		string AppsFlyerUid { get; }
	}
}
