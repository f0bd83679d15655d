/*
 * Fetches challenge art packages and turns them into views and textures. StartDownloadingResources
 * starts background downloads for the challenge's main resource and for each task's resource. The
 * synchronous Load* methods use the main package only if it has already finished downloading and
 * is a zip. The DownloadAnd* methods and GetImageForTask await the download first. Download ids
 * and cache paths are built from the challenge and task ids, so every call for the same resource
 * points at the same download. When something is missing or fails, a default view from
 * IViewFactory is returned, and some failures are logged to analytics first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Challenges.UI;
using Solrivex.Network.Api.Challenge.Dto;
using Pulse.Graphics;
using Pulse.Scene;

#pragma warning disable 1998

namespace Solrivex.Features.Challenges.Services
{
    public class ChallengeResourceLoader
    {
        private readonly DownloadHelper _downloadHelper;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadResourceLoader _downloadResourceLoader;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDisplayConfiguration _displayConfiguration;

        public ChallengeResourceLoader(DownloadHelper downloadHelper, IDownloadTaskCreator downloadTaskCreator, IViewFactory viewFactory, IDownloadResourceLoader downloadResourceLoader, IAnalyticsService analyticsService, IDisplayConfiguration displayConfiguration)
        {
            _downloadHelper = downloadHelper;
            _downloadTaskCreator = downloadTaskCreator;
            _viewFactory = viewFactory;
            _downloadResourceLoader = downloadResourceLoader;
            _analyticsService = analyticsService;
            _displayConfiguration = displayConfiguration;
        }
        /// <summary>
        /// A null challenge is a no-op. The main package is started only when it has a usable
        /// location, and so is each task package.
        /// </summary>
        public void StartDownloadingResources(ChallengeConfigDTO challenge)
        {
            if(challenge==null)
                return;

            var downloadTask = CreateMainDownloadTask(challenge);
            if (downloadTask!=null)
            {
                _downloadHelper.StartDownloadingResource(downloadTask);
            }

            if (challenge.Tasks!=null)
            {
                // Tasks with a blank ResourceLocation are skipped here. CreateTaskDownloadTask
                // still returns null for a null task or a URL that fails to parse.
                foreach (var task in (challenge.Tasks.Where(t => !string.IsNullOrWhiteSpace(t.ResourceLocation))))
                {
                    downloadTask = CreateTaskDownloadTask(challenge, task);
                    if (downloadTask != null)
                    {
                        _downloadHelper.StartDownloadingResource(downloadTask);
                    }
                }
                
            }
        }

        private IDownloadTask CreateTaskDownloadTask(ChallengeConfigDTO challenge, TaskConfigDTO task)
        {
            if (task == null)
                return null;
            // Example: challenge Id 7 with task Id 3 gives the hint "7_task_3". The main package
            // of the same challenge gets "7_main_".
            return CreateDownloadTask($"{challenge.Id}_task_{task.Id}", task.ResourceLocation);
        }

        private IDownloadTask CreateMainDownloadTask(ChallengeConfigDTO challenge)
        {
            if (challenge == null)
                return null;
            return CreateDownloadTask($"{challenge.Id}_main_", challenge.ResourceLocation);
        }

        /// <summary>
        /// Expands the location through the popup URL template and constructs a Uri, which throws
        /// on a malformed URL. It then builds a DownloadTask under id "CHALLENGE" with the hint as
        /// its key. Any exception is swallowed and yields null, which every caller treats as "no
        /// resource".
        /// </summary>
        private IDownloadTask CreateDownloadTask(string resHint, string resourceLocation)
        {
            if (string.IsNullOrWhiteSpace(resourceLocation))
                return null;
            try
            {
                var url = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(resourceLocation);
                var uri = new Uri(url);
                // The hint prefixes the URL's file name. For example, hint "7_main_" with a URL
                // ending in "art.zip" gives Challenges/7_main_art.zip. Keeping the URL's extension
                // is what the later zip checks rely on.
                var destination = System.IO.Path.Combine("$CACHE", "Challenges", resHint + System.IO.Path.GetFileName(url));
                var downloadTask = new DownloadTask(new DownloadId("CHALLENGE", resHint), url, destination);
                return downloadTask;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// The extension test below ignores case, so a destination ending in ".ZIP" also counts as
        /// a package.
        /// </summary>
        private const string ZipExt = ".zip";
        private const string ChallengePopupSceneName = "sceneChallenge.scene";
        private const string ChallengeTaskItemSceneName = "sceneChallengeItem.scene";
        private const string ChallengeWinPopupSceneName = "sceneChallengeWin.scene";
        private const string AmountSceneName = "sceneAmount.scene";
        private const string ChallengeTreasureNodeSceneName = "sceneTreasureBox.scene";

        public TreasureNode LoadTreasureNode(Challenge config)
        {
            return LoadCustomPopup(config, ChallengeTreasureNodeSceneName, 
                CreateDefaultChallengeTreasureNode);
        }

        public ChallengeAmountViewBase LoadChallengeAmountView(Challenge config)
        {
            return LoadCustomPopup<ChallengeAmountViewBase>(config, AmountSceneName,
                CreateDefaultChallengeAmountScene);
        }

        public ChallengeTaskItem LoadChallengeTaskView(Challenge config)
        {
            return LoadCustomPopup(config, ChallengeTaskItemSceneName, CreateDefaultChallengeTaskItem);
        }

        public ChallengeWinPopup LoadChallengeWinPopupView(Challenge config)
        {
            return LoadCustomPopup(config, ChallengeWinPopupSceneName, CreateDefaultChallengeWinPopup);
        }

        /// <summary>
        /// Never waits for a download. It loads sceneName from the main package only when that
        /// package is already downloaded and its destination is a zip. Otherwise, including when
        /// config is null or has no resource, it calls defaultLoader. Exceptions from
        /// LoadPopupFromScene are not caught here.
        /// </summary>
        private TView LoadCustomPopup<TView>(Challenge config, string sceneName, Func<TView> defaultLoader) where TView : Node
        {
            if (config == null)
            {
                return defaultLoader();
            }
            var challengeDownload = CreateMainDownloadTask(config.Info);
            if (challengeDownload == null)
            {
                return defaultLoader();
            }
            if (_downloadHelper.IsLoaded(challengeDownload))
            {
                if (String.Equals(ZipExt, System.IO.Path.GetExtension(challengeDownload.Destination),
                    StringComparison.OrdinalIgnoreCase))
                {
                    return _downloadResourceLoader.LoadPopupFromScene<TView>(challengeDownload, sceneName, true);
                }


            }

            return defaultLoader();
        }

        /// <summary>
        /// Awaits the main package, then picks the scene matching the display's best aspect for
        /// ChallengeChallengeViewBase. A package that is loaded but not a zip gets the factory
        /// view. A package that never finished loading gets the default popup.
        /// </summary>
        public async Task<UI.ChallengePopup> DownloadAndCreateChallengePopup(Challenge config)
        {
            if (config == null)
            {
                return CreateDefaultChallengePopup();
            }

            var challengeDownload = CreateMainDownloadTask(config.Info);
            if (challengeDownload == null)
            {
                return CreateDefaultChallengePopup();
            }
            // This await sits outside the try, so only failures after it are logged and replaced
            // with the default popup.
            await _downloadHelper.GetDownloadTask(challengeDownload, false).ConfigureAwait(false);
            if (_downloadHelper.IsLoaded(challengeDownload))
            {
                try
                {
                    if (String.Equals(ZipExt, System.IO.Path.GetExtension(challengeDownload.Destination),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        ViewInfo viewInfo = _viewFactory.GetViewInfo<ChallengeChallengeViewBase>();
                        AspectType aspect = _displayConfiguration.SelectBestAspect(viewInfo);
                        string sceneName = viewInfo.GetSceneNameForAspect(aspect);
                        return _downloadResourceLoader.LoadPopupFromScene<ChallengePopup>(challengeDownload, sceneName, true);
                    }
                    return _viewFactory.CreateView<ChallengePopup>(null);
                }
                catch (Exception e)
                {
                    _analyticsService.LogException(e);
                    return CreateDefaultChallengePopup();
                }
            }
            return CreateDefaultChallengePopup();
        }

        /// <summary>
        /// Uses the task's own package. A null taskConfig, a blank location or a bad URL fall back
        /// to LoadChallengeTaskView, which may still use the main package's item scene if that is
        /// already downloaded.
        /// </summary>
        public async Task<UI.ChallengeTaskItem> DownloadAndCreateChallengeTask(Challenge config, 
            TaskConfigDTO taskConfig=null)
        {
            if (config == null)
            {
                return CreateDefaultChallengeTaskItem();
            }

            var challengeDownload = CreateTaskDownloadTask(config.Info, taskConfig);
            if (challengeDownload == null)
            {
                return LoadChallengeTaskView(config);
            }
            await _downloadHelper.GetDownloadTask(challengeDownload, false).ConfigureAwait(false);
            if (_downloadHelper.IsLoaded(challengeDownload))
            {
                try
                {
                    if (String.Equals(ZipExt, System.IO.Path.GetExtension(challengeDownload.Destination),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        return _downloadResourceLoader.LoadPopupFromScene<ChallengeTaskItem>(challengeDownload, ChallengePopupSceneName, true);
                    }
                }
                catch (Exception e)
                {
                    _analyticsService.LogException(e);
                }

            }
            return LoadChallengeTaskView(config);
        }

        /// <summary>
        /// Returns true as soon as a download can be described (non-null task, non-blank location,
        /// parseable URL), whether or not it has been downloaded yet. config must be non-null
        /// because config.Info is read without a check.
        /// </summary>
        public bool TaskHasImage(Challenge config, TaskConfigDTO task)
        {
            var downloadTask = CreateTaskDownloadTask(config.Info, task);
            if (downloadTask == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Non-waiting variant: returns null until the task image has finished downloading.
        /// </summary>
        public Texture2D TryGetImageForTask(Challenge config, TaskConfigDTO task)
        {
            var downloadTask = CreateTaskDownloadTask(config.Info, task);
            if (downloadTask == null)
            {
                return null;
            }
            return LoadImageSafe(downloadTask);
        }

        /// <summary>
        /// Returns null both when the download is not finished and when texture loading throws.
        /// Only the second case is logged.
        /// </summary>
        private Texture2D LoadImageSafe(IDownloadTask downloadTask)
        {
            if (!_downloadHelper.IsLoaded(downloadTask))
            {
                return null;
            }
            try
            {
                return _downloadResourceLoader.LoadTexture(downloadTask);
            }
            catch (Exception e)
            {
                _analyticsService.LogException(e);
                return null;
            }
        }

        public async Task<Texture2D> GetImageForTask(Challenge config, TaskConfigDTO task)
        {
            var downloadTask = CreateTaskDownloadTask(config.Info, task);
            if (downloadTask == null)
            {
                return null;
            }
            // Without ConfigureAwait(false), unlike the other awaits in this class, the rest of
            // this method resumes on the caller's captured synchronization context.
            await _downloadHelper.GetDownloadTask(downloadTask, false);
            return LoadImageSafe(downloadTask);
        }

        /// <summary>
        /// The default views are created by the view factory from a null argument. They carry
        /// nothing from the downloaded packages.
        /// </summary>
        private UI.ChallengePopup CreateDefaultChallengePopup()
        {
           return _viewFactory.CreateView<ChallengePopup>(null);
        }

        private UI.ChallengeTaskItem CreateDefaultChallengeTaskItem()
        {
           return _viewFactory.CreateView<ChallengeTaskItem>(null);
        }

        private UI.ChallengeWinPopup CreateDefaultChallengeWinPopup()
        {
            return _viewFactory.CreateView<ChallengeWinPopup>(null);
        }

        private TreasureNode CreateDefaultChallengeTreasureNode()
        {
            return _viewFactory.CreateView<TreasureNode>(null);
        }

        private ChallengeAmountViewBase CreateDefaultChallengeAmountScene()
        {
            return _viewFactory.CreateView<ChallengeAmountViewBase>(null);
        }
    }
}
