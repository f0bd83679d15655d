/*
 * Keeps a farm panel's visibility, cash text, week timer and tooltips in step with the farm
 * service. OnUpdate runs whenever the panel raises OnUpdate, and through UpdateView on each
 * service InfoUpdated and after the popup flow ends. It picks one of three phases: event ended,
 * week ended, or running. The tooltip is created at initialization and attached to the topmost
 * ancestor of the view. Three flags carry state between calls: _finalTooltipShowing stops the end
 * tooltip from replaying, _finalTooltipShown then hides the panel, and _weekRefreshing allows only
 * one refresh loop per week end.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Solrivex.Machines;
using Solrivex.Network.Api.Farm.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmPanelSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly IFarmHlService _farmHlService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IFarmClientEvents _farmClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        private bool _finalTooltipShown;
        private bool _finalTooltipShowing;
        private bool _weekRefreshing;
        private FarmHL_panelTooltipEndViewBase _tooltip;
        public FarmHL_panelTooltipEndViewBase Tooltip => _tooltip;

        public FarmPanelSubController(Node view, IOperation operation, IFarmHlService farmHlService, IFlowCoordinator flowCoordinator, IFarmClientEvents farmClientEvents, IClientProperties clientProperties, IViewFactory viewFactory) : base(view, operation)
        {
            _farmHlService = farmHlService;
            _flowCoordinator = flowCoordinator;
            _farmClientEvents = farmClientEvents;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// The view node is cast to IFarmPanel, so the node given to this controller must implement
        /// it, as FarmLobbyPanel does.
        /// </summary>
        public IFarmPanel Panel => (IFarmPanel) View;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _tooltip = CreateTooltip();
            SetupActionEventHandler(act => _farmHlService.InfoUpdated += act, act => _farmHlService.InfoUpdated -= act, InfoUpdated);

            // This subscription is removed again in OnStop, since it is not registered through
            // SetupActionEventHandler.
            Panel.OnUpdate += OnUpdate;
            
            UpdateView();
        }

        private FarmHL_panelTooltipEndViewBase CreateTooltip()
        {
            var tooltip = _viewFactory.CreateView<FarmHL_panelTooltipEndViewBase>();
            tooltip.Initialize();
            // The tooltip gets the largest possible draw order before it is attached.
            tooltip.DrawOrder = Int32.MaxValue;

            var root = GetRootNode(View);

            // Attaching to the root is marshalled through the view, while the tooltip object is
            // returned immediately.
            View.Marshal(() =>
            {
                root?.AddChild(tooltip);
            });
            
            return tooltip;
        }

        private BaseNode GetRootNode(BaseNode node)
        {
            var parent = node.Parent;
            // Recurses up the Parent links; a node with no parent is its own root.
            return parent == null ? node : GetRootNode(parent);
        }

        public async Task OpenPopup()
        {
            await _flowCoordinator.ExecuteAction("farmHl.popup");
            UpdateView();
        }

        private void InfoUpdated()
        {
            UpdateView();
        }

        protected override void OnStop()
        {
            base.OnStop();
            
            Panel.OnUpdate -= OnUpdate;
        }

        public void UpdateView()
        {
            // OnUpdate runs first so that View.Hidden reflects the current service state before
            // the cash text is written.
            OnUpdate();
            
            if (View.Hidden)
                return;
            
            var state = _farmHlService.State;
            // With no state the text is 0; a null CashValue also formats as 0.
            Panel.CashTxt.Text = state != null ? NumberFormatter.FormatMoney(state.CashValue.GetValueOrDefault()) : "0";
        }
        
        private void OnUpdate()
        {
            // The panel is hidden when the feature is disabled, when there is no state, when the
            // current game's machine id is in SlotWithAllFeaturesDisabled, or once the final
            // tooltip has finished. That last flag is never cleared, so the panel then stays
            // hidden for this controller's lifetime.
            View.Hidden = !_farmHlService.Enabled || _farmHlService.State == null || (Operation is GameOperation gameOperation && SlotGroups.SlotWithAllFeaturesDisabled.Contains(gameOperation.MachineInfo.Id)) || _finalTooltipShown;

            if (View.Hidden)
                return;

            if (_farmHlService.TimeToEnd.TotalSeconds <= 0)
            {
                // The end sequence runs once: it reports EndedToast, hides the button panel and
                // shows the end tooltip. When the tooltip completes it sets _finalTooltipShown,
                // which hides the panel on the next update.
                if (!_finalTooltipShowing)
                {
                    _farmClientEvents.Panel(FarmPanelEventValue.EndedToast, null);
                    Panel.BtnPanel.Hidden = true;
                    _tooltip?.tooltipType_tooltipType_end_Sync(true);
                    _tooltip?.Tooltip.SendEventWithCompleteAction("show_tooltip", () => _finalTooltipShown = true);
                    _finalTooltipShowing = true;
                }
            }
            else if (_farmHlService.TimeToWeekEnd.TotalSeconds <= 0)
            {
                // Only one refresh loop starts per week end, and the timer is not updated during
                // this phase.
                if (!_weekRefreshing)
                {
                    _weekRefreshing = true;
                    Task.Run(() => RefreshOnEndOfWeek(3));
                }
            }
            else
            {
                // On the first update after the week has rolled over, the new-week tooltip is
                // shown once and the flag is cleared.
                if (_weekRefreshing)
                {
                    _farmClientEvents.Panel(FarmPanelEventValue.NewCropsToast, null);
                    _tooltip?.tooltipType_tooltipType_newWeek_Sync(true);
                    _tooltip?.tooltip_show_tooltip();
                    _weekRefreshing = false;
                }
                
                // The timer counts down to the week end, not to the event end.
                Panel.TimerStates.SetupTimer(Panel.TimerTxt, _clientProperties, _farmHlService.TimeToWeekEnd);
            }
        }

        private async Task RefreshOnEndOfWeek(int retry)
        {
            // Decrementing first makes the argument the total number of refreshes: a start of 3
            // refreshes with retry at 2, then 1, then 0, and stops after the third because 0 is
            // not above 0.
            retry--;
            // ConfigureAwait(false) keeps the continuation off the caller's context; the panel
            // picks up the new timing from the service on its next OnUpdate.
            await _farmHlService.Refresh().ConfigureAwait(false);
            if (_farmHlService.TimeToWeekEnd.TotalSeconds <= 0 && retry > 0)
            {
                Task.Run(() => RefreshOnEndOfWeek(retry));
            }
        }
    }
}
