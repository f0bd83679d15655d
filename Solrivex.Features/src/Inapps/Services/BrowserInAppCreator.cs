/*
 * Opens an HTML in-app popup in a shared browser view and mutes the app's sounds while it is up.
 * The constructor records the current sound level and subscribes to the view's close button, whose
 * handler restores that level. CreatePopupView builds the video URL from the package description,
 * the message's resource location and a URL template taken from client properties. If no
 * description is found it returns null without touching the view or the sound.
 */
using System;
using System.Linq;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public class BrowserInAppCreator : IBrowserInAppCreator, IInAppResourceCreator
    {
        private IBrowserInAppView _browserView;
        private readonly IBrowserInAppLoader _browserInAppResourceLoader;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IClientProperties _clientProperties;
        private readonly IAppSettings _appSettings;
        public float DefaultSoundValue { get; set; }

        public BrowserInAppCreator(IBrowserInAppView browserView, IBrowserInAppLoader browserInAppResourceLoader,
            IDownloadTaskCreator downloadTaskCreator, IClientProperties clientProperties, IAppSettings appSettings)
        {
            _browserView = browserView;
            _browserView.CloseBtnClicked += OnCloseBtnClicked;
            _browserInAppResourceLoader = browserInAppResourceLoader;
            _downloadTaskCreator = downloadTaskCreator;
            _clientProperties = clientProperties;
            _appSettings = appSettings;
            // Captured once here; whatever DefaultSoundValue holds when the close button fires is
            // the level that gets restored.
            DefaultSoundValue = _appSettings.Sounds;
        }

        private void OnCloseBtnClicked()
        {
            SetBackgroundSound(DefaultSoundValue);
        }

        public IInAppView CreatePopupView(InAppMessageDTO popupInfo)
        {
            bool runAsFullScreen = GetRunAsFullscreen(popupInfo);
            string pathToVideo = GeneratePathToVideo(popupInfo);
            if (string.IsNullOrEmpty(pathToVideo)) return null;
            
            _browserView.RunAsFullScreen = runAsFullScreen;
            _browserView.OpenUri(pathToVideo);
            // Sound drops to zero only after the view has been given its URL, and it stays at zero
            // until the close handler runs.
            SetBackgroundSound(0);
            
            return _browserView;
        }

        private bool GetRunAsFullscreen(InAppMessageDTO popupInfo)
        {
            bool runAsFullScreen = false;
            KeyValueActionParam_String actionParam = popupInfo.ActionParams.FirstOrDefault(p => p.Key == "show_full_screen");
            if (actionParam != null)
            {
                // TryParse ignores case and yields false for any unparsable value, so a missing or
                // malformed parameter means windowed mode.
                Boolean.TryParse(actionParam.Value, out runAsFullScreen);
            }
            return runAsFullScreen;
        }

        private void SetBackgroundSound(float sound)
        {
            _appSettings.Sounds = sound;
        }

        private string GeneratePathToVideo(InAppMessageDTO popupInfo)
        {
            BrowserInAppDescription description = _browserInAppResourceLoader.GetDescription(popupInfo);
            if (description == null) return null;

            string pathToVideo = popupInfo.ResourceLocation;

            // Only the first video in the description is used, so the package must list at least
            // one. For example, a local path of /packages/promo.zip with a first video of
            // intro.mp4 gives folder /packages, package name promo and file name intro, which
            // combine into /packages/promo/intro.
            Uri downloadUri = new Uri(_downloadTaskCreator.SubstituteUrlTemplateForPopupResource(popupInfo.ResourceLocation));
            string pathToPackageFolder = System.IO.Path.GetDirectoryName(downloadUri.LocalPath);
            string pathToPackageName = System.IO.Path.GetFileNameWithoutExtension(downloadUri.LocalPath);
            string pathToVideoFile = System.IO.Path.GetFileNameWithoutExtension(description.Videos[0]);
            // Path.Combine can produce backslashes, which are turned into forward slashes so the
            // path fits in a URL.
            string pathToVideoWithoutExtension = System.IO.Path.Combine(pathToPackageFolder, pathToPackageName, pathToVideoFile).Replace("\\", "/");

            string containerInApp = _clientProperties.Get("inApp.pathToContainerVideo");
            // Only the scheme and host are kept; Uri.Host excludes the port, so a non-default port
            // is not carried over.
            string host = downloadUri.Scheme + "://" + downloadUri.Host;
            // The client property is a format string that receives the host as argument 0 and the
            // extensionless video path as argument 1.
            pathToVideo = string.Format(containerInApp, host, pathToVideoWithoutExtension);
            return pathToVideo;
        }
    }
}
