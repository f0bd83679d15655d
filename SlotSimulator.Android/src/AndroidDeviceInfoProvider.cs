/*
 * Builds the device description sent for authorization from build constants, secure settings, the
 * telephony service and the display size. GetDeviceInfo contains no await, so it reads everything
 * on the calling thread and returns an already completed task. AndroidId and UniqueDeviceId are
 * both read from the same secure setting.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Java.Util;

namespace SlotSimulator.Android
{
	public class AndroidDeviceInfoProvider : IDeviceInfoProvider
	{
		private readonly Activity _activity;
        private readonly IApplicationInfo _applicationInfo;
	    private readonly string _advertiserId;

		public AndroidDeviceInfoProvider(Activity activity, IApplicationInfo applicationInfo)
		{
			_activity = activity;
            _applicationInfo = applicationInfo;
		}

        public async Task<DeviceAuthorizationInfo> GetDeviceInfo()
		{
			TelephonyManager systemService = _activity.GetSystemService(Context.TelephonyService) as TelephonyManager;
		    // When the telephony service is unavailable the IMEI is sent as an empty string.
		    string imei = systemService != null ? systemService.DeviceId : string.Empty;

		    return new DeviceAuthorizationInfo
			{
				Platform = ResPlatform,
				Device = Build.Model,
                AdvertiserId = _advertiserId,
				VendorId = Build.Manufacturer,
				AndroidId = Settings.Secure.GetString(_activity.ContentResolver, Settings.Secure.AndroidId),
				Os = "android",
				OsVersion = Build.VERSION.Release,
				SerialNumber = Build.Serial,
				Imei = imei,
				AppVersion = _applicationInfo.AppVersion,
				Resolution = Resolution,
				UserCountry = Locale.Default.Country,
                UniqueDeviceId = Settings.Secure.GetString(_activity.ContentResolver, Settings.Secure.AndroidId)
			};
		}

		public string ResPlatform
		{
			get { return "android"; }
		}    

		public string Language {
			get { return Locale.Default.Language; }
		}

		private string Resolution
		{
			get
			{
				int width = _activity.Resources.DisplayMetrics.WidthPixels;
				int height = _activity.Resources.DisplayMetrics.HeightPixels;
				// The larger side always comes first, so orientation does not change the string:
				// 720 wide by 1280 high gives "1280x720", as does 1280 by 720.
				return width > height ? string.Format("{0}x{1}", width, height) : string.Format("{0}x{1}", height, width);
			}
		}
	}
}
