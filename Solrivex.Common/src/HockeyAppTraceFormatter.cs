/*
 * Builds a plain-text crash report for an exception. The header lists package name, numeric app
 * version, OS with its version, manufacturer, model and local time, one per line. A blank line
 * follows, then the exception's full ToString, including stack and inner exceptions. Device info
 * comes from the lazily created provider on the first call and is cached in _deviceInfo, so later
 * calls do not await the provider.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Authorization.Dto;
using System;
using System.Text;
using System.Threading.Tasks;

namespace Solrivex.Common 
{
    public class HockeyAppTraceFormatter : ITraceFormatter
    {
        private const int MaxTraceSize = 200 * 1024;

        private DeviceAuthorizationInfo _deviceInfo;
        private readonly string _packName;

        private readonly Lazy<IDeviceInfoProvider> _deviceInfoProvider;
        private readonly IApplicationInfo _appInfo;
        
        public HockeyAppTraceFormatter(Lazy<IDeviceInfoProvider> deviceInfoProvider, IApplicationInfo appInfo, string packName)
        {
            _deviceInfoProvider = deviceInfoProvider;
            _packName = packName;
            _appInfo = appInfo;
        }

        public async Task<string> FormatTrace(Exception e)
        {
            if (_deviceInfo == null)
            {
                _deviceInfo = await _deviceInfoProvider.Value.GetDeviceInfo();
            }
            StringBuilder builder = new StringBuilder();
            builder.Append($"Package: {_packName}");
            builder.Append(Environment.NewLine);
            // Uses the numeric form from GetAppVersion, so "1.2.3" prints as 10203.
            builder.Append($"Version: {_appInfo.GetAppVersion()}");
            builder.Append(Environment.NewLine);
            builder.Append($"OS: {_deviceInfo.Os} {_deviceInfo.OsVersion}");
            builder.Append(Environment.NewLine);
            builder.Append($"Manufacturer: {_deviceInfo.VendorId}");
            builder.Append(Environment.NewLine);
            builder.Append($"Model: {_deviceInfo.Device}");
            builder.Append(Environment.NewLine);
            // DateTime.Now is local time, formatted with the current culture.
            builder.Append($"Date: {DateTime.Now}");
            builder.Append(Environment.NewLine);
            builder.Append(Environment.NewLine);
            builder.Append(e.ToString());
            return builder.ToString();
        }
    }
}
