/*
 * Builds competition tile views and win popups from downloadable scene resources. For the tile,
 * StartLoadingResource records a start time and the download task before calling the base loader.
 * OnDownloadStateChanged then matches events to that task, logs the timing and raises ViewLoaded.
 * CreatePopupView first tries a downloaded scene typed by reward strategy and currency, and
 * otherwise instantiates a built-in view type looked up by scene name. DownloadAndCreateWinPopup
 * fetches a separate win-popup resource and falls back to a plain CompetitionWinPopupView whenever
 * any step yields nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Competitions.ClientEvents;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionResourceLoader : PopupResourceLoader<ActiveCompetitionDTO, Node>
    {
        /// <summary>
        /// Declared with new, so it hides any base ViewLoaded. Subscribers must reach it through a
        /// CompetitionResourceLoader reference to receive it. It is raised only when the tracked
        /// download completes.
        /// </summary>
        public new event Action ViewLoaded = () => { };
        
        /// <summary>
        /// Maps reward currency descriptions, as they appear in the reward DTO, to the token
        /// GetSceneName places in a scene file name. Only these five currencies have a token.
        /// </summary>
        private readonly Dictionary<string, string> _currencyScenes = new Dictionary<string, string>()
        {
            {CompetitionRewardCurrency.Coins.GetDescription(), "coins"},
            {CompetitionRewardCurrency.CoinsPack.GetDescription(), "coins_pack"},
            {CompetitionRewardCurrency.BonusWheel.GetDescription(), "bw"},
            {CompetitionRewardCurrency.FreeSpin.GetDescription(), "fs"},
            {CompetitionRewardCurrency.LoyaltyPoints.GetDescription(), "lp"},
        };
        
        /// <summary>
        /// Gives the built-in fallback view type for every scene name GetSceneName can build: each
        /// currency token, both with and without the share_of_ prefix.
        /// </summary>
        private readonly Dictionary<string, Type> _sceneTypes = new Dictionary<string, Type>()
        {
            {"scene_coins.scene", typeof(CompetitionCoinsIcon)},
            {"scene_share_of_coins.scene", typeof(CompetitionShareCoinsIcon)},
            {"scene_coins_pack.scene", typeof(CompetitionCoinsPackIcon)},
            {"scene_share_of_coins_pack.scene", typeof(CompetitionShareCoinsPackIcon)},
            {"scene_bw.scene", typeof(CompetitionBWIcon)},
            {"scene_share_of_bw.scene", typeof(CompetitionShareBWIcon)},
            {"scene_fs.scene", typeof(CompetitionFSIcon)},
            {"scene_share_of_fs.scene", typeof(CompetitionShareFSIcon)},
            {"scene_lp.scene", typeof(CompetitionLPIcon)},
            {"scene_share_of_lp.scene", typeof(CompetitionShareLPIcon)},
        };
        
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IViewConfiguration _viewConfiguration;
        /// <summary>
        /// The icon download currently being timed. Each StartLoadingResource call replaces it, so
        /// only the latest load is tracked.
        /// </summary>
        private DownloadTask _download;
        private DateTime _startDownloadTime;
        private readonly ICompetitionClientEvents _competitionClientEvents;

        public CompetitionResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator, IViewConfiguration viewConfiguration, ICompetitionClientEvents competitionClientEvents)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _viewConfiguration = viewConfiguration;
            _competitionClientEvents = competitionClientEvents;
            // Subscribed for the loader's lifetime. The manager can report other tasks here, which
            // is why OnDownloadStateChanged filters on _download.
            DownloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }
        
        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            // Ignores events that arrive before any load has started and events for other tasks.
            // Matching uses Equals, not reference identity.
            if (_download == null || !_download.Equals(e.Task))
            {
                return;
            }
            
            // Failed and Completed are logged with the task URI and the time elapsed since
            // StartLoadingResource; any other state is ignored. Only completion raises ViewLoaded.
            if (e.State == DownloadState.Failed)
            {
                _competitionClientEvents.DownloadFailed(e.Task.Uri, DateTime.Now - _startDownloadTime);
            }
            else if (e.State == DownloadState.Completed)
            {
                _competitionClientEvents.DownloadCompleted(e.Task.Uri, DateTime.Now - _startDownloadTime);
                ViewLoaded();
            }
        }

        protected override DownloadTask CreateDownloadTask(ActiveCompetitionDTO popupInfo)
        {
            // A competition without an icon URI gets no download task, and the caller receives
            // null.
            var resourceUrl = popupInfo.IconResourceUri;

            if (resourceUrl == null)
            {
                return null;
            }

            resourceUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(resourceUrl);
            // The cache file name comes from the template-substituted URL, for example icon_a.zip
            // saved under $CACHE/COMPETITIONS. The id, however, comes from GetId, which reads the
            // unsubstituted IconResourceUri.
            var pathToSave = Path.Combine("$CACHE", "COMPETITIONS", Path.GetFileName(resourceUrl));

            return new DownloadTask(new DownloadId(DownloadType, GetId(popupInfo)), resourceUrl, pathToSave);
        }

        protected DownloadTask CreateDownloadTaskForWinPopup(ActiveCompetitionDTO popupInfo)
        {
            // Same scheme as CreateDownloadTask, but driven by WinPopupResourceUri; a null URI
            // again means no task.
            var resourceUrl = popupInfo.WinPopupResourceUri;

            if (resourceUrl == null)
            {
                return null;
            }

            resourceUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(resourceUrl);
            var pathToSave = Path.Combine("$CACHE", "COMPETITION_WIN", Path.GetFileName(resourceUrl));

            // Uses its own download type and cache folder, but the id still comes from GetId,
            // which reads the icon URI. The icon and win downloads of one competition therefore
            // share an id and differ only by type.
            return new DownloadTask(new DownloadId("COMPETITION_WIN", GetId(popupInfo)), resourceUrl, pathToSave);
        }

        /// <summary>
        /// The empty override replaces the base implementation with nothing. Start timing lives in
        /// StartLoadingResource instead.
        /// </summary>
        protected override void TrackDownloadStarted(ActiveCompetitionDTO popupInfo)
        {
            
        }

        protected override string GetId(ActiveCompetitionDTO popupInfo)
        {
            // Example: a URI ending in /icon_a.zip gives the id icon_a.
            return Path.GetFileNameWithoutExtension(popupInfo.IconResourceUri);
        }

        /// <summary>
        /// The scene file that TryLoadCustomScene asks the base loader for, whatever the reward
        /// combination.
        /// </summary>
        protected override string SceneName => "scene.scene";

        public override Node CreatePopupView(ActiveCompetitionDTO popupInfo)
        {
            if(popupInfo == null) return null;
            
            // Tries the downloaded scene first and falls back to the built-in type from
            // _sceneTypes only when that gives null. The fallback requires GetSceneName's result
            // to be a _sceneTypes key. Only the downloaded view gets SceneUri set to the icon URI,
            // which CompetitionPlugin.UpdateIfCan later compares against the model.
            var customScene = TryLoadCustomScene(popupInfo);
            if (customScene == null)
            {
                var sceneName = GetSceneName(popupInfo);
                var view = _viewFactory.CreateView(_sceneTypes[sceneName]);
                return view;
            }
            
            ((ICompetitionIcon) customScene).SceneUri = popupInfo.IconResourceUri;
            return customScene;
        }

        private Node TryLoadCustomScene(ActiveCompetitionDTO popupInfo)
        {
            // Only the first reward decides the view type. A competition with no rewards gets the
            // plain coins icon type.
            var reward = popupInfo?.Rewards.FirstOrDefault();

            if (reward == null)
            {
                return InnerCreatePopupView<CompetitionCoinsIcon>(popupInfo, SceneName);
            }
            
            // SameToAll selects the plain icon types and ByContribution the Share variants. Any
            // other strategy, or a currency outside the five, returns null, so CreatePopupView
            // then uses the built-in view.
            if (reward.RewardStrategy == RewardStrategy.SameToAll.GetDescription())
            {
                if (reward.RewardCurrency == CompetitionRewardCurrency.Coins.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionCoinsIcon>(popupInfo, SceneName);
                }

                if (reward.RewardCurrency == CompetitionRewardCurrency.CoinsPack.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionCoinsPackIcon>(popupInfo, SceneName);
                }
                
                if (reward.RewardCurrency == CompetitionRewardCurrency.BonusWheel.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionBWIcon>(popupInfo, SceneName);
                }
                
                if (reward.RewardCurrency == CompetitionRewardCurrency.FreeSpin.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionFSIcon>(popupInfo, SceneName);
                }
                
                if (reward.RewardCurrency == CompetitionRewardCurrency.LoyaltyPoints.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionLPIcon>(popupInfo, SceneName);
                }
            }
            else if (reward.RewardStrategy == RewardStrategy.ByContribution.GetDescription())
            {
                if (reward.RewardCurrency == CompetitionRewardCurrency.Coins.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionShareCoinsIcon>(popupInfo, SceneName);
                }

                if (reward.RewardCurrency == CompetitionRewardCurrency.CoinsPack.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionShareCoinsPackIcon>(popupInfo, SceneName);
                }
                
                if (reward.RewardCurrency == CompetitionRewardCurrency.BonusWheel.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionShareBWIcon>(popupInfo, SceneName);
                }
                
                if (reward.RewardCurrency == CompetitionRewardCurrency.FreeSpin.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionShareFSIcon>(popupInfo, SceneName);
                }
                
                if (reward.RewardCurrency == CompetitionRewardCurrency.LoyaltyPoints.GetDescription())
                {
                    return InnerCreatePopupView<CompetitionShareLPIcon>(popupInfo, SceneName);
                }
            }

            return null;
        }

        private string GetSceneName(ActiveCompetitionDTO popupInfo)
        {
            var reward = popupInfo?.Rewards.FirstOrDefault();
            if (reward == null)
            {
                return "scene_coins.scene";
            }

            // Example: ByContribution with BonusWheel builds "scene_" + "share_of_" + "bw" +
            // ".scene" = scene_share_of_bw.scene, which _sceneTypes maps to
            // CompetitionShareBWIcon. Every strategy other than ByContribution gets no prefix, and
            // the currency must be a _currencyScenes key.
            return "scene_" + (reward.RewardStrategy == RewardStrategy.ByContribution.GetDescription() ? "share_of_" : "")
                   + _currencyScenes[reward.RewardCurrency] + ".scene";
        }

        public override void StartLoadingResource(ActiveCompetitionDTO popupInfo)
        {
            // Both fields are set before the base call, so state events raised once loading starts
            // can find the task and a start time.
            _startDownloadTime = DateTime.Now;
            _download = CreateDownloadTask(popupInfo);
            base.StartLoadingResource(popupInfo);
        }

        public async Task<CompetitionWinPopupView> DownloadAndCreateWinPopup(ActiveCompetitionDTO competition)
        {
            // Every early exit returns a plain factory-built win view with no downloaded scene.
            // The exits are: a null competition, no win URI, a failed download, or no view built
            // from the resource.
            if (competition == null)
            {
                return _viewFactory.CreateView<CompetitionWinPopupView>();
            }

            var downloadTask = CreateDownloadTaskForWinPopup(competition);

            if (downloadTask == null)
            {
                return _viewFactory.CreateView<CompetitionWinPopupView>();
            }
            
            // Starts the download and then awaits GetDownloadTask's boolean result.
            // ConfigureAwait(false) lets the rest of the method continue off the caller's context.
            DownloadHelper.StartDownloadingResource(downloadTask);

            var isDownloaded = await DownloadHelper.GetDownloadTask(downloadTask)
                .ConfigureAwait(false);

            if (!isDownloaded)
            {
                return _viewFactory.CreateView<CompetitionWinPopupView>();
            }
            
            var res = InnerCreatePopupViewByType<CompetitionWinPopupView>(downloadTask, competition, "scene.scene",
                true);
            
            return res ?? _viewFactory.CreateView<CompetitionWinPopupView>();
        }

        /// <summary>
        /// The type part of every icon DownloadId. Win popups use COMPETITION_WIN instead.
        /// </summary>
        protected override string DownloadType => "COMPETITION";
    }
}
