/*
 * A lobby marketing view that rotates one banner's scene resources (sub-banners) between two
 * placeholder places, switching state machine states as it moves between them, and passes clicks
 * to the banner action launcher. SetupBannerConfig creates a node per scene resource. Nodes not
 * ready yet stay null, and Update retries them every 200 ms while the loader reports any still
 * loading. Each Update also advances a timer, and once the current resource's Duration in
 * milliseconds has passed, it moves to the next loaded sub-banner in the other place. _subBanners
 * shares its indexes with SceneResources and is filled and reloaded under _syncLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Places;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.Banners.UI
{
    public class BannerView : PlacesRoom_placesmarketing_placeViewBase, IUpdateableScrollIcon, IMultiIconView
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<BannerView>();

        private readonly BannersResourceLoader _bannerResourceLoader;
        private readonly IBannerActionLauncher _bannerActionLauncher;
        private AdsBannerDTO _bannerInfo;
        private Node _currentBanner;
        private int _currentBannerIndex;
        /// <summary>
        /// Either 0 or 1, the place holding the current sub-banner. The other place is
        /// _currentPlace ^ 1.
        /// </summary>
        private int _currentPlace;
        /// <summary>
        /// Index shown before the latest switch. A click on the non-current place acts on this
        /// resource.
        /// </summary>
        private int _lastBannerIndex = 0;
        private readonly List<Node> _subBanners = new List<Node>();
        private TimeSpan _elapsedTime = TimeSpan.Zero;
        private TimeSpan _elapsedFromLastLoadAttempt = TimeSpan.Zero;
        /// <summary>
        /// True while some sub-banner node is still null and a reload attempt may still fill it.
        /// </summary>
        private bool _needLoadBanners = true;
        /// <summary>
        /// False once the current index is the last scene resource; ResetOrder sets it back to
        /// true.
        /// </summary>
        private bool _canSwitchBanner = true;

        private object _syncLock = new object();

        public BannerView(Node root, BannersResourceLoader bannerResourceLoader, IBannerActionLauncher bannerActionLauncher)
            : base(root)
        {
            NeedInternalUpdateIcons = true;
            _bannerResourceLoader = bannerResourceLoader;
            _bannerActionLauncher = bannerActionLauncher;
        }

        public AdsBannerDTO BannerInfo
        {
            get { return _bannerInfo; }
        }

        /// <summary>
        /// Nodes are appended in SceneResources order, and a resource that isn't ready keeps its
        /// slot as null, so index i always matches scene resource i.
        /// </summary>
        public void SetupBannerConfig(AdsBannerDTO popupInfo)
        {
            _bannerInfo = popupInfo;

            lock (_syncLock)
            {
                for (var i = 0; i < _bannerInfo.SceneResources.Count; i++)
                {
                    var subBanner = LoadSubBanner(i);
                    _subBanners.Add(subBanner);
                }

                _needLoadBanners = _subBanners.Any(b => b == null);
            }
        }
        
        private void LoadSubBanners()
        {
            lock (_syncLock)
            {
                var anyLoading = false;
                for (var i = 0; i < _subBanners.Count; i++)
                {
                    if (_subBanners[i] == null)
                    {
                        var subBanner = LoadSubBanner(i);

                        if (subBanner != null) { _subBanners[i] = subBanner; }
                        else
                        {
                            // A missing node counts only if the loader still reports it as
                            // loading.
                            anyLoading |= _bannerResourceLoader.IsLoading(_bannerInfo, i);
                        }
                    }
                }

                // Polling stops once every node exists or none of the missing ones is still
                // loading, so a resource whose load ended without a node is not retried.
                _needLoadBanners = _subBanners.Any(b => b == null) && anyLoading;
            }
        }

        protected override void OnInitialize()
        {
            this._banner_0_btn.Clicked += Banner0Click;
            this._banner_1_btn.Clicked += Banner1Click;
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            this._banner_0_btn.Clicked -= Banner0Click;
            this._banner_1_btn.Clicked -= Banner1Click;
            base.OnDeinitialize();
        }	

        private void Banner0Click()
        {
            // A click on the place holding the current banner uses _currentBannerIndex. A click on
            // the other place uses _lastBannerIndex, the resource last placed there.
            BannerClick(_currentPlace == 0);
        }
        private void Banner1Click()
        {
            BannerClick(_currentPlace == 1);
        }

        private void BannerClick(bool current)
        {
            var index = current ? _currentBannerIndex : _lastBannerIndex;

            // Clicks are ignored before configuration, for an out-of-range index, or when the
            // resource has no action.
            if (_bannerInfo == null || _bannerInfo.SceneResources == null || index < 0 || index >= _bannerInfo.SceneResources.Count) { return; }
            if (string.IsNullOrWhiteSpace(_bannerInfo.SceneResources[index].Action)) { return; }

            ExecAction(_bannerInfo, _bannerInfo.SceneResources[index], _bannerInfo.SceneResources[index].Action, _bannerInfo.SceneResources[index].GetParameters());
        }

        private void ExecAction(AdsBannerDTO bannerInfo, SceneResourceDTO sceneResource, string action, IDictionary<string, string> pars)
        {
            // Parameters are logged as "key=value" pairs joined by "; ", for example "machineId=7;
            // room=2".
            Log.Info("Executing banner action {0} with params [{1}]", action, string.Join("; ", pars.Select(kv => kv.Key + "=" + kv.Value)));

            _bannerActionLauncher.ExecAction(bannerInfo, sceneResource, action, pars);
        }

        private Node LoadSubBanner(int i)
        {
            var banner = _bannerResourceLoader.LoadSubBanner(_bannerInfo, i);

            if (banner == null)
            {
                return null;
            }

            // Every sub-banner is sized to place 0's bounds, and a texture renderer node also gets
            // its renderer resized to match.
            banner.BoundingRect = new Rectangle(0, 0, this._place_0.BoundingRect.Width, this._place_0.BoundingRect.Height);
            if (banner is TextureRendererNode)
            {
                ((TextureRendererNode) banner).TextureRenderer.Size = banner.BoundingRect.Size;
            }

            return banner;
        }

        /// <summary>
        /// Searches forward from currentBanner + 1, wrapping to 0, for the first loaded node, and
        /// returns -1 if none is loaded. With [A, null, C], current 0 gives 2 and current 2 wraps
        /// to 0. Passing -1 starts at 0. When only the current node is loaded, it returns the
        /// current index.
        /// </summary>
        private int GetNextBanner(int currentBanner)
        {
            currentBanner++;
            if (currentBanner < 0 || currentBanner >= _subBanners.Count)
            {
                currentBanner = 0;
            }

            for (var i = currentBanner; i < _subBanners.Count; i++)
            {
                if (_subBanners[i] != null)
                {
                    return i;
                }
            }

            for (var i = 0; i < currentBanner; i++)
            {
                if (_subBanners[i] != null)
                {
                    return i;
                }
            }

            return -1;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            LoadBannersIfNeeded(time);

            if (NeedInternalUpdateIcons)
            {
                CheckBanner(time);
            }

            base.Update(time, transformModel, customModels);
        }

        /// <summary>
        /// Elapsed time accumulates only while loading is needed. At 16 ms frames an attempt
        /// happens every 13th frame, because 13 × 16 = 208 exceeds 200 and 192 does not.
        /// </summary>
        private void LoadBannersIfNeeded(GameTime time)
        {
            if (_needLoadBanners)
            {
                _elapsedFromLastLoadAttempt += time.ElapsedTime;
                if (_elapsedFromLastLoadAttempt.TotalMilliseconds > 200)
                {
                    LoadSubBanners();
                    _elapsedFromLastLoadAttempt = TimeSpan.Zero;
                }
            }
        }

        private void CheckBanner(GameTime time)
        {
            _elapsedTime += time.ElapsedTime;
            ShowBanner();
        }

        /// <summary>
        /// The first call shows the first loaded banner. After that it switches when elapsed time
        /// exceeds the resource's Duration or when forced. A null Duration counts as 0, so such a
        /// resource switches on the next update with nonzero elapsed time.
        /// </summary>
        private bool ShowBanner(bool force = false)
        {
            if (_currentBanner == null)
            {
                return ShowFirstBanner();
            }

            var sceneResourceDto = _bannerInfo.SceneResources[_currentBannerIndex];
            if (_elapsedTime.TotalMilliseconds > sceneResourceDto.Duration.GetValueOrDefault() || force)
            {
                return SwitchBanner();
            }

            return false;
        }

        private bool SwitchBanner()
        {
            var nextBannerIndex = GetNextBanner(_currentBannerIndex);
            // With no other loaded banner, the current one stays and its timer restarts.
            if (nextBannerIndex == _currentBannerIndex || nextBannerIndex == -1)
            {
                this._elapsedTime = TimeSpan.Zero;
                return false;
            }

            var bannerPlace = _currentPlace ^ 1;

            var bannerNode = _subBanners[nextBannerIndex];
            var place = _place_states.FindById("place_" + bannerPlace);

            ReplaceChild(place, bannerNode);
            // The state name encodes the source and target places, so moving from place 0 to place
            // 1 activates "banner_0_1".
            var stateName = "banner_" + _currentPlace + "_" + bannerPlace;
            _place_states.StateMachine.ActivateStateIfNeeded(stateName);

            UpdateActiveBanner(bannerNode, nextBannerIndex, bannerPlace);

            return true;
        }

        private bool ShowFirstBanner()
        {
            var nextBannerIndex = GetNextBanner(-1);
            if (nextBannerIndex == -1)
                return false;

            var bannerNode = _subBanners[nextBannerIndex];
            // A node that already has a parent is not re-added, but it still becomes the current
            // banner.
            if (bannerNode != null && bannerNode.Parent == null)
            {
                this._place_states.StateMachine.ActivateStateIfNeeded("static");
                _place_0.AddChild(bannerNode);
            }

            UpdateActiveBanner(bannerNode, nextBannerIndex, 0);

            return true;
        }

        /// <summary>
        /// Detaches the node from any previous parent and clears the target place before adding it.
        /// If the node is already a child there, it does nothing.
        /// </summary>
        private static void ReplaceChild(Node parentNode, Node node)
        {
            if (parentNode.Children.Contains(node))
            {
                return;
            }

            if (node.Parent != null)
            {
                node.Parent.RemoveChild(node);
            }

            if (parentNode.Children.Count > 0)
            {
                parentNode.RemoveAllChildren();
            }

            parentNode.AddChild(node);
        }

        private void UpdateActiveBanner(Node bannerNode, int nextBannerIndex, int bannerPlace)
        {
            _currentBanner = bannerNode;
            _lastBannerIndex = this._currentBannerIndex;
            _currentBannerIndex = nextBannerIndex;
            _elapsedTime = TimeSpan.Zero;
            _currentPlace = bannerPlace;
            // With 3 resources, index 2 gives false and index 0 or 1 gives true.
            _canSwitchBanner = _currentBannerIndex < _bannerInfo.SceneResources.Count - 1;
        }

        protected override void Dispose(bool disposing)
        {
            // Only nodes that were loaded are detached and disposed. Slots still null are skipped.
            foreach (var subBanner in this._subBanners.Where(sub => sub != null))
            {
                if (subBanner.Parent != null)
                {
                    subBanner.Parent.RemoveChild(subBanner);
                }

                subBanner.Dispose();
            }

            base.Dispose(disposing);
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Matches another BannerView only when both hold the same banner DTO instance,
            // compared by reference.
            return updateCandidate is BannerView && ((BannerView) updateCandidate).BannerInfo == BannerInfo;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }

        public bool CanSwitch
        {
            get { return _canSwitchBanner; }
        }

        public bool NeedInternalUpdateIcons { get; set; }

        /// <summary>
        /// Forces a switch regardless of Duration. If nothing is shown yet, it shows the first
        /// banner instead.
        /// </summary>
        public bool SwitchIcon()
        {
            return ShowBanner(true);
        }

        /// <summary>
        /// Forces one switch, then marks switching as allowed again even if that switch reached the
        /// last resource.
        /// </summary>
        public void ResetOrder()
        {
            ShowBanner(true);
            _canSwitchBanner = true;
        }
    }
}
