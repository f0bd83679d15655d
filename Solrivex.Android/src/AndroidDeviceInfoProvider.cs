/*
 * Builds a DeviceAuthorizationInfo from Android build constants, the secure Android ID, the
 * default locale, display metrics and a Google Play advertising ID. The advertising ID is fetched
 * once per instance and cached, and a failed lookup caches an empty string. Every other field is
 * read fresh on each call.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Java.Util;
using System;
using System.Threading.Tasks;

namespace Solrivex.Android
{
	public class AndroidDeviceInfoProvider : IDeviceInfoProvider
	{
		private readonly Activity _activity;
		private readonly IApplicationInfo _applicationInfo;
		private string _advertiserId;

		public AndroidDeviceInfoProvider(Activity activity,
			IApplicationInfo applicationInfo)
		{
			_activity = activity;
			_applicationInfo = applicationInfo;
		}

		public async Task<DeviceAuthorizationInfo> GetDeviceInfo()
		{
			// The fetch runs only while the field is null, so an empty string from a failed lookup
			// stays cached and is never retried by this instance.
			if (_advertiserId == null)
			{
				_advertiserId = await GetAdvertiserId();
			}

			// AndroidId and UniqueDeviceId are filled from the same secure setting, so they always
			// hold the same value.
			DeviceAuthorizationInfo deviceAuthorizationInfo = new()
			{
				Platform = "android",
				Device = Build.Model,
				AdvertiserId = _advertiserId,
				VendorId = Build.Manufacturer,
				AndroidId = Settings.Secure.GetString(_activity.ContentResolver, Settings.Secure.AndroidId),
				Os = "android",
				OsVersion = Build.VERSION.Release,
				SerialNumber = Build.Serial,
				AppVersion = _applicationInfo.AppVersion,
				Resolution = Resolution,
				UserCountry = Locale.Default.Country,
				UniqueDeviceId = Settings.Secure.GetString(_activity.ContentResolver, Settings.Secure.AndroidId),
			};
			return deviceAuthorizationInfo;
		}

		public string ResPlatform => "android";
		public string Language => Locale.Default.Language;

		private async Task<string> GetAdvertiserId()
		{
			try
			{
				// The blocking Play services call runs on a task-pool thread. Exceptions other
				// than the three caught below reach GetDeviceInfo's caller.
				var info = await Task.Factory.StartNew(() => Google.Ads.Identifier.AdvertisingIdClient.GetAdvertisingIdInfo(_activity.ApplicationContext));
				return info.Id;
			}
			catch (Java.IO.IOException)
			{
				//GooglePlay Services internal error, ignore
			}
			catch (global::Android.Gms.Common.GooglePlayServicesNotAvailableException)
			{
				//GooglePlay Services are not available, ignore
			}
			catch (global::Android.Gms.Common.GooglePlayServicesRepairableException)
			{
				//GooglePlay Services may be not up to date. Ignore
			}

			return string.Empty;
		}

		private string Resolution
		{
			get
			{
				int width = _activity.Resources.DisplayMetrics.WidthPixels;
				int height = _activity.Resources.DisplayMetrics.HeightPixels;

				// Puts the longer side first so the result doesn't depend on orientation: 1080
				// wide by 2340 high and 2340 by 1080 both give "2340x1080".
				if (width > height)
				{
					return $"{width}x{height}";
				}
				return $"{height}x{width}";
			}
		}
	}
}
