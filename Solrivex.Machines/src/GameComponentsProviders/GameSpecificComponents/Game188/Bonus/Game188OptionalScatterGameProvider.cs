/*
 * Runs an optional scatter bonus that the player starts from a spins button instead of having it
 * forced by the spin. The Game188 provider enables or disables that button from the state
 * machine's Init, Accelerate and Stop states and starts the bonus on click. While the bonus
 * updates, it briefly places the bonus's free-spin data on the current response so the slot
 * controller can switch its free-spin state. The base provider reads the bonus from ScatterInfo or
 * ScatterInfoOptional, tags results that came from the optional offer, and builds a service that
 * answers the close button locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Network.Services;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Bonus {
    internal class Game188OptionalScatterGameProvider : OptionalScatterGameProvider {
        private readonly Game188SlotController _controller;
        private readonly Game188BaseSlotSoundController _soundController;
        private readonly ButtonNode _spinsBtn;

        public Game188OptionalScatterGameProvider(ServiceContainer container, int closeButtonIndex,
            List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null,
            string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) : base(container,
            closeButtonIndex, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId) {
            // The button lookup and the services must be ready before CreateSubscritpions runs,
            // because the handlers use them.
            var rootNode = container.GetService<ISlotGame>().GameNode;
            _controller = container.GetService<Game188SlotController>();
            _soundController = container.GetService<BaseSlotSoundController>() as Game188BaseSlotSoundController;

            _spinsBtn =
                rootNode.FindById<ButtonNode>("spinsBtn");

            CreateSubscritpions();
        }

        /// <summary>
        /// When the bonus response carries free spins, its special groups and free-spin info are
        /// set on the current response for the duration of ToFsState. Both are then set to null, so
        /// later reads of the current response see neither.
        /// </summary>
        protected override Task OnBonusUpdated() {
            if (BonusGame.BonusResponse.FreeSpinsInfo != null) {
                var specGroups = StateMachine.CurrentResponse.SpecialSymbolGroups;
                StateMachine.CurrentResponse.SpecialSymbolGroups = BonusGame.BonusResponse.result.SpecGroups;
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
                var fsName = BonusGame.BonusResponse.FreeSpinsInfo.Name;
                _controller.ToFsState(fsName);

                StateMachine.CurrentResponse.SpecialSymbolGroups = null;
                StateMachine.CurrentResponse.FreeSpinsInfo = null;
            }
            
            return base.OnBonusUpdated();
        }


        /// <summary>
        /// The button is refreshed before the base finish. Sounds move to free-spin music only when
        /// the current response still holds free-spin info.
        /// </summary>
        protected override Task OnBonusFinished() {
            UpdateButtonState();
            if (StateMachine.CurrentResponse.FreeSpinsInfo != null) {
                _soundController.ToFreeSpins();
            }
            
            return base.OnBonusFinished();
        }

        /// <summary>
        /// The button is disabled first, so it cannot start the bonus a second time while the bonus
        /// is running.
        /// </summary>
        public override void Start() {
            Hide();
            base.Start();
        }

        /// <summary>
        /// The button is refreshed only when the stopped spin has special groups and none of them
        /// has the "MapLevelUp" type. With null groups or a map level-up, the button keeps its
        /// state.
        /// </summary>
        private void OnStop() {
            if (StateMachine.CurrentResponse.SpecialSymbolGroups != null && StateMachine.CurrentResponse.SpecialSymbolGroups.All(
                group => group.Type != "MapLevelUp"))
                UpdateButtonState();
        }

        /// <summary>
        /// Init and Stop refresh the button, Accelerate disables it for the spin, and a click
        /// starts the bonus. All are attached once, in the constructor.
        /// </summary>
        private void CreateSubscritpions() {
            StateMachine.Init.Entered += UpdateButtonState;
            StateMachine.Accelerate.Entered += Hide;
            _spinsBtn.Clicked += Start;
            StateMachine.Stop.Entered += OnStop;
        }

        private void Hide() {
            ChangeButtonState(false);
        }

        /// <summary>
        /// The visual state and touchability are switched together: "up" with touch allowed, or
        /// "dis" without it.
        /// </summary>
        private void ChangeButtonState(bool isEnabled) {
            _spinsBtn.StateMachine.SwitchToState(isEnabled ? "up" : "dis");
            _spinsBtn.IsTouchable = isEnabled;
        }

        private void UpdateButtonState() {
            ChangeButtonState(IsOptionalScatter);
        }
    }

    internal class OptionalScatterGameProvider : ScatterGameProvider {
        private readonly int _closeButtonIndex;

        public IBonusResponse OptionalBonusResponse => StateMachine.CurrentResponse.ScatterInfo;

        public bool IsOptionalScatter => StateMachine.CurrentResponse.IsOptionalScatter;

        /// <summary>
        /// A regular scatter's info wins. The optional offer is used only when ScatterInfo is null.
        /// </summary>
        public override IBonusResponse BonusResponse => StateMachine.CurrentResponse.ScatterInfo ?? StateMachine.CurrentResponse.ScatterInfoOptional;

        public OptionalScatterGameProvider(ServiceContainer container, int closeButtonIndex,
            List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null,
            string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) : base(
            container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId) {
            this._closeButtonIndex = closeButtonIndex;
        }

        /// <summary>
        /// Reruns the provider's state-entry handling with the current and previous responses, so
        /// the bonus can be launched on demand rather than only on a state change.
        /// </summary>
        public virtual void Start() {
            OnStateEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
        }

        /// <summary>
        /// Free-spin info is added only when the bonus finished with real arguments, not with
        /// BonusFinishedArgs.Empty.
        /// </summary>
        protected override void AddFreeSpinInfo() {
            var finishedArgs = BonusGame.FinishedArgs;
            if (finishedArgs == BonusFinishedArgs.Empty)
                return;
            base.AddFreeSpinInfo();
        }

        /// <summary>
        /// The flag is computed before awaiting the base. It holds only for an optional offer on a
        /// spin without a regular scatter, with non-empty finish arguments. A tagged result gets a
        /// "FromOptionalScatter" group before the base finish processes it. The optional info is
        /// cleared afterwards, so BonusResponse no longer falls back to it.
        /// </summary>
        protected override async Task OnBonusFinishing() {
            var fromOptionalScatter = IsOptionalScatter && !StateMachine.CurrentResponse.IsScatter && BonusGame.FinishedArgs != BonusFinishedArgs.Empty;
            if (fromOptionalScatter) {
                BonusGame.BonusResponse.result.SpecGroups.Add(new SpecialSymbolGroup {Type = "FromOptionalScatter"});
            }
            await base.OnBonusFinishing();
            if (fromOptionalScatter) {
                StateMachine.CurrentResponse.ScatterInfoOptional = null;
            }
        }

        /// <summary>
        /// The close button index goes to the service so it can recognise a close selection.
        /// </summary>
        public override IMiniGameService CreateMiniGameService() {
            return new OptionalScatterService(Container, Container.GetService<ISlotsApiService>(),
                Container.GetService<ISessionHolder>(), this, _closeButtonIndex);
        }
    }

    internal class OptionalScatterService : ScatterService {
        private readonly int _closeButtonId;
        private readonly OptionalScatterGameProvider _scatterGameProvider;

        public OptionalScatterService(ServiceContainer c, ISlotsApiService slotsApiService,
            ISessionHolder sessionHolder, OptionalScatterGameProvider scatterGameProvider, int closeButtonId) : base(c,
            slotsApiService, sessionHolder) {
            _closeButtonId = closeButtonId;
            this._scatterGameProvider = scatterGameProvider;
        }

        /// <summary>
        /// Selecting the close button never reaches base.Send. It clears the round's selected
        /// buttons and returns a finished response with an empty result that reuses the current
        /// round. Every other selection goes through the base service.
        /// </summary>
        public override Task<IBonusResponse> Send(int selection, int roundIndex, string type) {
            if (selection == _closeButtonId) {
                _scatterGameProvider.BonusResponse.currentRound.selectedButtons = new List<IRoundButton>();
                return Task.FromResult((IBonusResponse) new BonusResponse {
                    currentRound = _scatterGameProvider.BonusResponse.currentRound,
                    result = new BonusResult {
                        
                    },
                    BonusFinished = true
                });
            }

            return base.Send(selection, roundIndex, type);
        }
    }
}
