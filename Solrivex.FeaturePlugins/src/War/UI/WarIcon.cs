/*
 * Banner icon for the War feature in a scrollable icon list. It shows the manager's balance and
 * refreshes it when the manager raises ProgressUpdate and again on every frame update. The
 * progress handler is attached in OnInitialize and detached in OnDeinitialize. The per-frame base
 * update stops once there is no state or the time to end has run out. The deal button logs a click
 * event and starts the war popup flow.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.War.BaseViews;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.Network.Api.War.Dto;
using Pulse;
using Solrivex.Common.Util;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarIcon : War_panelBannerViewBase, IUpdateableScrollIcon
    {
        private readonly IWarManager _featureManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IWarClientEvents _featureClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;

        public WarIcon(Node root, IWarManager featureManager, IFlowCoordinator flowCoordinator,
                       IWarClientEvents featureClientEvents, IClientProperties clientProperties,
                       IViewFactory viewFactory, IUserInfoHolder userInfoHolder) : base(root)
        {
            _featureManager        = featureManager;
            _flowCoordinator       = flowCoordinator;
            _featureClientEvents   = featureClientEvents;
            _clientProperties      = clientProperties;
            _viewFactory           = viewFactory;
            _userInfoHolder        = userInfoHolder;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The first refresh is marshalled before subscribing, so the balance shows even if no
            // progress update ever arrives.
            ContextMarshaller.MarshalAsync(Game, async () => await UpdateView());
            
            _featureManager.ProgressUpdate += OnProgressUpdate;
        }

        private void OnProgressUpdate()
        {
            ContextMarshaller.MarshalAsync(Game, async () => await UpdateView());
        }

        private async Task UpdateView()
        {
            var state = _featureManager.State;

            // With no state, the balance text keeps its previous value.
            if (state == null) return;

            // A null balance shows 0, formatted as short coins rounded down.
            BalanceTxt.Text = NumberFormatter.FormatCoinsShortRoundDown(state.Balance ?? 0);
        }
        

        protected override void OnDeinitialize()
        {
            // Matches the subscription in OnInitialize, so the manager stops calling this icon's
            // handler.
            _featureManager.ProgressUpdate -= OnProgressUpdate;
            base.OnDeinitialize();
        }

        public int Page { get; set; }
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Two icons are interchangeable only when the candidate is also a WarIcon with the
            // same Page.
            return updateCandidate is WarIcon && ((WarIcon) updateCandidate).Page == Page;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }


        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            var timeToEnd = _featureManager.TimeToEnd;

            var state = _featureManager.State;

            // The balance is refreshed each frame even when the base update below is skipped.
            UpdateView();

            // The base update runs only while state exists and time to end is positive. A
            // TimeToEnd of 0 seconds stops it.
            if (state == null || timeToEnd.TotalSeconds <= 0) return;

            base.Update(time, transformModel, customModels);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OndealBtnClicked()
        {
            base.OndealBtnClicked();
            _featureClientEvents.IndicatorEvent(WarPanelEventValue.BannerClicked);

            // Starts the flow named war.popup after the click event is logged.
            _flowCoordinator.StartAction("war.popup");
        }
    }
}
