/*
 * Shows a periodic level-up challenge bet prompt during slot play. OnInitialize subscribes to the
 * spin state machine's Accelerate state. When the challenge is enabled and the HUD is not custom,
 * it also builds a tooltip view under hudMovingNode. Each Accelerate entry counts qualifying
 * spins, and at the configured interval a toast is queued that shows and later hides that tooltip.
 * OnStop removes the subscription.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Features.LevelUpChallenge.UI;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Features.Toasts;
using Solrivex.BaseViews.Panels.LevelUpChallenge;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.LevelUpChallenge
{
    public class LevelUpChallengeSlotController : CompositeController<GameOperation, LevelUpChallengeView>
    {
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        private SlotSession _slotSession;

        /// <summary>
        /// Read from client properties on each use, default 20; a value of 0 or less means the
        /// toast is never shown.
        /// </summary>
        private int BetToastSpinInterval => _clientProperties.Get("features.levelUpChallenge.betToastSpinInterval", 20);

        /// <summary>
        /// Starts at 1 and resets to 1 after a toast or any non-qualifying spin, so with the
        /// default 20 the toast comes on the 20th qualifying spin in a row.
        /// </summary>
        private int _spinCounter = 1;
        private Pulse.Scene.Node _tooltipNode;

        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly IToastShower _toastShower;
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;

        public LevelUpChallengeSlotController(
            LevelUpChallengeView view, GameOperation operation,
            ILevelUpChallengeManager levelUpChallengeManager,
            IClientProperties clientProperties,
            IToastShower toastShower,
            IViewFactory viewFactory) : base(view, operation)
        {
            _levelUpChallengeManager = levelUpChallengeManager;
            _clientProperties = clientProperties;
            _toastShower = toastShower;
            _viewFactory = viewFactory;
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new List<CompositeChildRegistration>
        {
            new CompositeChildRegistration(typeof(LevelUpChallengeSubController))
        };

        protected override void OnInitialize()
        {
            var slotGame = (BaseSlotGame)Operation.GameView;
            _slotSession = slotGame.SlotServiceContainer.GetService<SlotSession>();
            _gameStateMachine = slotGame.GetGameStateMachine();
            _gameStateMachine.Accelerate.Entered += OnAccelerateEntered;

            if (_levelUpChallengeManager.Enabled)
            {
                // With a custom HUD or another provider type, _tooltipNode stays null,
                // GetTooltipNode returns null, and the toast callbacks do nothing.
                var resourcesProvider = slotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                if (resourcesProvider != null && !resourcesProvider.IsCustomHud)
                {
                    _tooltipNode = _viewFactory.CreateView<PanelsLevelUpChallengeLevelUpChallengeTooltipViewBase>();
                    _tooltipNode.DrawOrder = 849;
                    _tooltipNode.Initialize();

                    // Adding the node to the HUD is marshalled onto the game's context instead of
                    // being done directly here.
                    ContextMarshaller.Marshal(this.View.Game, () => Operation.GameView.FindById("hudMovingNode").AddChild(_tooltipNode));
                }
            }
        }

        protected override void OnStop()
        {
            _gameStateMachine.Accelerate.Entered -= OnAccelerateEntered;
            base.OnStop();
        }

        private void OnAccelerateEntered()
        {
            // A spin qualifies only outside free spins or bonus, below max bet, with the challenge
            // enabled and a positive TimeToEnd.Milliseconds; any other spin restarts the count.
            if (!Operation.IsFreeSpinsOrBonus() && !_slotSession.IsMaxBetOrGreater && _levelUpChallengeManager.Enabled && _levelUpChallengeManager.TimeToEnd.Milliseconds > 0)
            {
                if (BetToastSpinInterval <= 0 || _spinCounter < BetToastSpinInterval)
                {
                    ++_spinCounter;
                    return;
                }

                ShowBetToast();
                _spinCounter = 1;
            }
            else
                _spinCounter = 1;
        }

        private void ShowBetToast()
        {
            if (Operation.IsFreeSpinsOrBonus())
            {
                return;
            }

            // The first callback sends "show" to the tooltip; the second sends "hide" only while a
            // "show" state is still active. 4000 is passed as the toast's third argument.
            _toastShower.QueryToast(new ActionToast(_ =>
            {
                GetTooltipNode()?.SendEvent("show");
            }, _ =>
            {
                var tooltipNode = GetTooltipNode();

                if (tooltipNode != null && tooltipNode.AnyActiveState("show"))
                {
                    tooltipNode.SendEvent("hide");
                }
            }, 4000));
        }

        /// <summary>
        /// Finds the child with id "halloweenTooltip" inside the created tooltip view; null when no
        /// tooltip was built.
        /// </summary>
        Node GetTooltipNode() => _tooltipNode?.FindById("halloweenTooltip");
    }
}
