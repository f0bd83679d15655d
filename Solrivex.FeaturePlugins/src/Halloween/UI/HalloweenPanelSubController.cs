using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.FeaturePlugins.Halloween.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    /// <summary>
    /// Drives the event panel shared by the lobby and the slot: visibility, the chip counter, the
    /// end of the event, the keep-track tooltip and opening the map.
    /// </summary>
    public class HalloweenPanelSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IHalloweenManager _halloweenManager;
        private readonly IHalloweenClientEvents _halloweenClientEvents;
        private readonly IAppState _appState;
        private bool _endHandled;

        /// <summary>
        /// Raised after the map closes, with the map index before and after the visit.
        /// </summary>
        public event Action<int, int> AfterClick = (before, after) => { };
        public event Action FeatureClosed = () => { };

        public HalloweenPanelSubController(Node view, IOperation operation, IFlowCoordinator flowCoordinator,
            IHalloweenManager halloweenManager, IHalloweenClientEvents halloweenClientEvents, IAppState appState)
            : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            _halloweenManager = halloweenManager;
            _halloweenClientEvents = halloweenClientEvents;
            _appState = appState;
        }

        public IHalloweenPanel Panel => (IHalloweenPanel)View;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => Panel.civBtnClicked += act, act => Panel.civBtnClicked -= act, Clicked);
            SetupActionEventHandler<bool>(act => _halloweenManager.InfoUpdated += act, act => _halloweenManager.InfoUpdated -= act, UpdateView);
            UpdateView(false);

            Panel.OnUpdate += OnUpdate;
        }

        protected override void OnStop()
        {
            base.OnStop();
            Panel.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            if (View.Hidden || _endHandled)
                return;

            // When the event runs out the ending toast is reported once and the panel hides.
            if (_halloweenManager.TimeToEnd.TotalMilliseconds < 0)
            {
                _endHandled = true;
                _halloweenClientEvents.HeadlinePanel(HalloweenPanelEventValue.EndingToast);
                Panel.Hide();
                View.Hidden = true;
            }
        }

        public void UpdateView(bool chipsCollected)
        {
            // Hidden when the event is off, has no state, has ended, or the active machine is in
            // the group with all features disabled.
            View.Hidden = !_halloweenManager.Enabled || _halloweenManager.State == null || _halloweenManager.TimeToEnd.TotalSeconds <= 0 ||
                          _appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id);
            if (View.Hidden)
                return;

            Panel.SetChipsCount(_halloweenManager.ChipCount, chipsCollected);
        }

        /// <summary>
        /// Returns true only when the keep-track tooltip was shown: a live unrewarded challenge, an
        /// eligible machine, and the tooltip not shown before for that challenge.
        /// </summary>
        public async Task<bool> TryToShowKeepTrackTooltip()
        {
            var challenge = _halloweenManager.State?.ChipChallenges?.FirstOrDefault(p => !p.Rewarded.GetValueOrDefault() && _halloweenManager.GetChipChallengeTimeToEnd(p).TotalSeconds > 0);
            if (challenge == null)
                return false;

            if (_appState.ActiveMachine == null || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id))
                return false;

            if (await _halloweenManager.ChallengeKeepTrackTooltipIsShown(challenge).ConfigureAwait(false))
                return false;

            Panel.chipsTooltip_show_game_keepTrackTooltip();
            return true;
        }

        private async Task Clicked()
        {
            _halloweenClientEvents.HeadlinePanel(HalloweenPanelEventValue.Clicked);
            var mapIndexBefore = _halloweenManager.State?.MapIndex ?? 0;
            await _flowCoordinator.ShowHeadlineMap().ConfigureAwait(false);
            UpdateView(false);
            AfterClick(mapIndexBefore, _halloweenManager.State?.MapIndex ?? 0);
            FeatureClosed();
        }
    }
}
