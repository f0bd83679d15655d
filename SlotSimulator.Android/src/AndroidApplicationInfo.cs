/*
 * Reads the installed package's version name once, when built from an activity, and returns that
 * cached string as the app version.
 */
using Android.App;
using Solrivex.Common.Services;

namespace SlotSimulator.Android
{
	public class AndroidApplicationInfo : IApplicationInfo
	{
	    private readonly string _versionName;

        public AndroidApplicationInfo(Activity activity)
        {
            _versionName = activity.PackageManager.GetPackageInfo(activity.PackageName,0).VersionName;
        }
		public string AppVersion {
			get {
				return _versionName;
			}
		}
	}
}
