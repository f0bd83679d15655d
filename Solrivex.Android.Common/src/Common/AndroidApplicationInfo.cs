/*
 * Gives shared code the app version by reading the package's version name once, at construction,
 * through the activity's package manager.
 */
using Android.App;
using Solrivex.Common.Services;

namespace Solrivex.Android.Common
{
	public class AndroidApplicationInfo : IApplicationInfo
	{
		private readonly string _versionName;

		public AndroidApplicationInfo(Activity activity)
		{
			_versionName = activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;
		}

		public string AppVersion
		{
			get { return _versionName; }
		}
	}
}
