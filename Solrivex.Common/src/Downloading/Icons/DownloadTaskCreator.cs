/*
 * Builds download tasks for avatars and fills placeholders in popup resource URLs. Every avatar
 * task has the download id type "AVA" and is saved under $CACHE/Ava as "<id>.png". The social-id
 * variant points at the Facebook Graph picture endpoint and appends a session access token or,
 * failing that, a configured client token.
 */
using System.IO;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Facebook.Common;
using Pulse;

namespace Solrivex.Common.Downloading.Icons
{
    public class DownloadTaskCreator : IDownloadTaskCreator
    {
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private readonly ILocalizationInfoProvider _localizationInfoProvider;
        private readonly IClientProperties _clientProperties;
        private readonly IFacebookApi _facebookApi;

        private const string TypeAvatar = "AVA";

        public DownloadTaskCreator(ICoordinateSystemInfoProvider coordinateSystemInfoProvider,
            IDeviceInfoProvider deviceInfoProvider, ILocalizationInfoProvider localizationInfoProvider,
            IClientProperties clientProperties, IFacebookApi facebookApi)
        {
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _deviceInfoProvider = deviceInfoProvider;
            _localizationInfoProvider = localizationInfoProvider;
            _clientProperties = clientProperties;
            _facebookApi = facebookApi;
        }

        /// <summary>
        /// Only the placeholders present in the URL are replaced. With a screen height of 1080,
        /// "{res}{type}" becomes "1080.zip", because "{type}" is always ".zip".
        /// </summary>
        public string SubstituteUrlTemplateForPopupResource(string url)
        {
            return url.Replace("{locale}", _localizationInfoProvider.CurrentLocale.Code)
                .Replace("{platform}", _deviceInfoProvider.ResPlatform)
                .Replace("{res}", _coordinateSystemInfoProvider.CoordinateSystemHeight.ToString())
                .Replace("{type}", ".zip");
        }

        public DownloadTask GetAvatarByUrlTask(string id, string uri)
        {
            // The id is used as given, so tasks for the same id share one file whatever the URI.
            return new DownloadTask(new DownloadId(TypeAvatar, id), uri, Path.Combine("$CACHE","Ava", id + ".png"));
        }

        public DownloadTask GetAvatarBySocialIdTask(string socialId, Size size)
        {
            var fbImageUri = $"https://graph.facebook.com/{socialId}/picture?type=normal&width={size.Width}&height={size.Height}";
            var session = _facebookApi.GetFacebookSession();
            var token = session?.AccessToken;
            // The session token takes priority. The client token from
            // "facebookConfiguration.clientToken" is added only when there is no session token,
            // and when neither exists no token is appended.
            if (!string.IsNullOrEmpty(token))
            {
                fbImageUri = fbImageUri + "&access_token=" + token;
            }
            else
            {
                var clientToken = _clientProperties.Get<string>("facebookConfiguration.clientToken", null);
                if (clientToken != null)
                {
                    fbImageUri = fbImageUri + "&client_token=" + clientToken;
                }
            }
            // The size is part of the id: social id "42" at 64x64 gives id "42_64x64" and file
            // "$CACHE/Ava/42_64x64.png", so each size is a separate download and cache entry.
            var id = socialId + "_" + size.Width.ToString() + "x" + size.Height.ToString();
            var destination = string.Format(Path.Combine("$CACHE", "Ava", id + ".png"));
            return new DownloadTask(new DownloadId(TypeAvatar, id), fbImageUri, destination);
        }
    }
}
