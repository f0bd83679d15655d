/*
 * Drives the buy-feature indicator panel of a slot game. The constructor pulls the game, state
 * machine, tooltip queue and buy popup from the slot service container. Initialization wires the
 * view's arrow and buy buttons and links to an active contest panel if one exists. OnStart
 * subscribes to state-machine events that enable or disable the buy button, and OnStop removes
 * those same subscriptions. Button clicks and contest-panel changes are marshalled onto
 * View.Game's context before they touch the view, and the contest handler also tracks whether this
 * panel was expanded so it can be restored.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Machines.Common;
using Solrivex.Features;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Solrivex.Features.Common.Services;
using Solrivex.Machines.Contests.Controllers;
using Pulse.Fsm;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.BuySlotFeature.Slots
{
    public class BuySlotFeaturePanelController : OperationControllerBase<GameOperation,BuySlotFeaturePanel>,IPanelTooltipsSupport,IFeatureNameHolder,IIndicatorsPositionsSupport,IIndicatorCollapseBehavior
    {
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;

        private readonly BaseSlotGame _slotGame;
        private SlotSession _slotSession;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        
        private bool _tooltipsEnabled = true;
        /// <summary>
        /// Resolved once in the constructor; ShowTooltip queues tooltip items here.
        /// </summary>
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;

        private readonly IStoredProperties _storedProperties;
        
        /// <summary>
        /// Set during async initialization to the first active contest panel controller, or null
        /// when there is none, in which case contest coordination is skipped.
        /// </summary>
        private IContestPanelController _contestPanelController;
        private readonly IControllerRegistry _controllerRegistry;
        /// <summary>
        /// Records whether this panel was expanded when a contest panel maximized, so it is
        /// re-expanded only in that case once the contest panel leaves maximized.
        /// </summary>
        private bool _previousStateExpanded;

        public BuySlotFeaturePanelController(BuySlotFeaturePanel view, GameOperation operation, IPanelTooltipBehaviour panelTooltipBehaviour,
            IIndicatorCollapseManager indicatorCollapseManager, IStoredProperties storedProperties, IControllerRegistry controllerRegistry,IndicatorsPositionsBehaviour ipBehaviour)
            : base(view, operation)
        {
            _storedProperties = storedProperties;
            
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _indicatorCollapseManager = indicatorCollapseManager;
            _controllerRegistry = controllerRegistry;
            _ipBehaviour = ipBehaviour;

            // Operation.GameView must be a BaseSlotGame, otherwise this cast throws during
            // construction.
            _slotGame = (BaseSlotGame)Operation.GameView;
            
            _gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Paired with RemovePanelRegistration in OnStop.
            _panelTooltipBehaviour.RegisterPanel(this);
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            // Reopens the button whenever the buy popup closes, undoing the disable done in
            // BuyButtonClicked.
            _slotGame.SlotServiceContainer.GetService<BuyFeaturePopupProvider>().View.Closed += EnableIndicator;
        }
        
        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            var slotGame = (BaseSlotGame)Operation.GameView;
            _slotSession = slotGame.SlotServiceContainer.GetService<SlotSession>();
            // Only the first matching controller is used; any others are ignored.
            _contestPanelController = _controllerRegistry.GetActiveControllers().OfType<IContestPanelController>().FirstOrDefault();
            if (_contestPanelController != null) {
                SetupActionEventHandler(
                    (act) => _contestPanelController.PanelStateChanged += act,
                    (act) => _contestPanelController.PanelStateChanged -= act,this.OnContestPanelStateChanged
                );
                // Draws one above the contest panel, for example contest draw order 5 gives this
                // panel 6.
                View.DrawOrder = ((IController<Node>)_contestPanelController).View.DrawOrder + 1;
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupActionEventHandler(
                (act) => View.arrowBtnClicked += act,
                (act) => View.arrowBtnClicked -= act,CollapseRestoreClicked
            );
            SetupActionEventHandler(
                (act) => View.buyBtnClicked += act,
                (act) => View.buyBtnClicked -= act,BuyButtonClicked
            );
            // The arrow starts in the state that CollapseRestoreClicked uses for an expanded
            // panel.
            View.arrowBtn_up2();
            _ipBehaviour.Init(Operation,View,this);
            // Passes itself as the collapse behavior so the manager can decide whether this
            // indicator collapses.
            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        private void OnContestPanelStateChanged()
        {
            // Contest events may be raised outside the game context, so all view changes run
            // through the marshaller.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (IsContestPanelMaximized())
                {
                    // Only "default" and "maximize" count as expanded here; "maximize_bonus"
                    // leaves the panel as it is and records it as not expanded.
                    if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize"))
                    {
                        _previousStateExpanded = true;
                        View.Modes_minimize_Sync(false);
                    }
                    else
                    {
                        _previousStateExpanded = false;
                    }

                    View.contestController_hide_indicator_contests_Sync(false);
                }
                else
                {
                    if (_previousStateExpanded)
                        View.Modes_maximize_Sync(false);
                    // The contests indicator is shown again only if it is currently hidden.
                    if(View.ContestController.StateIn("hide_indicator_contests"))
                        View.contestController_show_indicator_contests_Sync(false);
                }
            });
        }

        private bool IsContestPanelMaximized()
        {
            // The null check short-circuits, so no contest panel means not maximized.
            return _contestPanelController != null && _contestPanelController.IsVisible() && _contestPanelController.IsMaximized();
        }

        private void CollapseRestoreClicked()
        {
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                // Any of the three expanded modes minimizes and shows the "up" arrow; otherwise
                // the panel maximizes and shows "up2", with IsMinimized kept in step.
                if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize") || View.Modes.AnyActiveState("maximize_bonus"))
                {
                    View.Modes_minimize_Sync();
                    View.arrowBtn_up_Sync();
                    View.IsMinimized = true;

                }
                else
                {
                    View.Modes_maximize_Sync();
                    View.arrowBtn_up2_Sync();
                    View.IsMinimized = false;
                }
            });
        }

        private void BuyButtonClicked()
        {
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                // The popup provider is looked up on each click, not cached.
                _slotGame.SlotServiceContainer.GetService<BuyFeaturePopupProvider>().Controller.ShowBuyFeaturePopup();
                // This disables the button so it cannot be clicked again while the popup is open.
                // The popup's Closed event enables it again.
                DisableIndicatorNoAnimOnOpen();
            });
        }

        protected override void OnStart()
        {
            base.OnStart();
            
            // A missing property defaults to "false", so on first start the flag is saved as
            // "true" and the tooltip is queued. Later starts read "true" and skip it. The flag is
            // saved before the tooltip shows, so it appears at most once.
            if (_tooltipsEnabled && _storedProperties.GetClientProperty("buy_slot_feature.tooltip_shown", "false") == "false")
            {
                _storedProperties.SaveProperty("buy_slot_feature.tooltip_shown", "true");
                ShowTooltip(() => View.tooltip_tooltip_clickHereShow());
            }
            // Free spins, scatter and bonus states, and leaving the free-spins popup, all disable
            // the button without keeping it visible.
            _gameStateMachine.BeginFreeSpins.Entered += DisableWithoutKeepVisible;
            
            _gameStateMachine.BeginFreeSpinsPopup.Exited += DisableWithoutKeepVisible;
            
            _gameStateMachine.FreeSpinsRecovery.Entered += DisableWithoutKeepVisible;
         
            _gameStateMachine.BeginScatter.Entered += DisableWithoutKeepVisible;
            _gameStateMachine.Scatter.Entered += DisableWithoutKeepVisible;

            _gameStateMachine.BeginBonus.Entered += DisableWithoutKeepVisible;
            _gameStateMachine.Bonus.Entered += DisableWithoutKeepVisible;

            // Idle and regular spins re-enable the button, while auto spins disable it but keep it
            // visible.
            _gameStateMachine.Idle.Entered += EnableIndicator;
            _gameStateMachine.AutoSpins.Entered += DisableWithKeepVisible;
            _gameStateMachine.RegularSpins.Entered += EnableIndicator;
            
            // Acceleration uses the no-animation path, which still keeps the button visible during
            // auto spins.
            _gameStateMachine.Accelerate.Entered += DisableIndicatorNoAnim;
            
        }

        private void DisableWithoutKeepVisible()
        {
            DisableIndicator(false);
        }
        
        private void DisableWithKeepVisible()
        {
            DisableIndicator(true);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Mirrors every subscription made in OnStart; a missing removal would leave the state
            // machine calling into a stopped controller.
            _gameStateMachine.BeginFreeSpins.Entered -= DisableWithoutKeepVisible;
            
            _gameStateMachine.BeginFreeSpinsPopup.Exited -= DisableWithoutKeepVisible;
            
            _gameStateMachine.FreeSpinsRecovery.Entered -= DisableWithoutKeepVisible;
         
            _gameStateMachine.BeginScatter.Entered -= DisableWithoutKeepVisible;
            _gameStateMachine.Scatter.Entered -= DisableWithoutKeepVisible;

            _gameStateMachine.BeginBonus.Entered -= DisableWithoutKeepVisible;
            _gameStateMachine.Bonus.Entered -= DisableWithoutKeepVisible;

            _gameStateMachine.Idle.Entered -= EnableIndicator;
            _gameStateMachine.AutoSpins.Entered -= DisableWithKeepVisible;
            _gameStateMachine.RegularSpins.Entered -= EnableIndicator;
        
            _gameStateMachine.Accelerate.Entered -= DisableIndicatorNoAnim;
            
            // Null-conditional, so a missing positions behaviour is tolerated.
            _ipBehaviour?.Dispose();
            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        /// <summary>
        /// This flag is read only by the one-time tooltip check in OnStart.
        /// </summary>
        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        private void ShowTooltip(System.Action show)
        {
            // Queues a tooltip that runs the given show action, has an empty second action, and
            // passes the values 4000 and 2000 as given.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, () =>
            {
            }, 4000, 2000));
        }
        
        public string FeatureName
        {
            get
            {
                return "BuySlotFeature";
            }
        }

        /// <summary>
        /// The place the indicator positions use when no other place is chosen.
        /// </summary>
        public IndicatorsPositionsPlace DefaultPlace
        {
            get
            {
                return IndicatorsPositionsPlace.TopRight;
            }
        }

        public BaseSlotGame SlotGame
        {
            get
            {
                return _slotGame;
            }
        }

        /// <summary>
        /// keepVisible true is what the auto-spins handler passes; false comes from the feature and
        /// bonus states.
        /// </summary>
        public void DisableIndicator(bool keepVisible)
        {
            View.DisableButton(keepVisible);
        }

        public void EnableIndicator()
        {
            View.EnableButton();
        }
        
        public void DisableIndicatorNoAnim()
        {
            // During auto spins this takes the animated keep-visible disable, matching the
            // AutoSpins handler; otherwise it disables instantly.
            if(_gameStateMachine.IsAutoSpins)
                View.DisableButton(keepVisible:true);
            else
                View.DisableButtonNoAnim();
        }
        
        public void EnableIndicatorNoAnim()
        {
            View.EnableButtonNoAnim();
        }
        
        /// <summary>
        /// Unlike DisableIndicatorNoAnim, this ignores auto spins and always disables instantly;
        /// BuyButtonClicked calls it when the popup opens.
        /// </summary>
        public void DisableIndicatorNoAnimOnOpen()
        {
            View.DisableButtonNoAnim();
        }

        /// <summary>
        /// Matches the prefix of the stored key "buy_slot_feature.tooltip_shown" used in OnStart.
        /// </summary>
        public string ClientPropertyFeatureName => "buy_slot_feature";

        public void CollapseIndicator()
        {
            // Only collapses, never expands. An already-minimized panel is left alone, and unlike
            // the click handler the arrow passes through its "dis" state before "up".
            if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize") || View.Modes.AnyActiveState("maximize_bonus"))
            {
                View.Modes_minimize_Sync();
                View.arrowBtn_dis_Sync();
                View.arrowBtn_up_Sync();
                View.IsMinimized = true;

            }
        }

    }
}
