using System;
using Solrivex.Common.Services;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    /// <summary>
    /// The spin button: a tap starts a spin, stops the reels or ends auto spins, depending on the
    /// button's mode, and a long touch opens the auto-spin panel. The spin state machine listener
    /// moves the button between its modes as a spin runs. A spin asked for while the machine
    /// cannot take it yet is asked for again when regular spins are entered, until a spin
    /// accelerates.
    /// </summary>
    public class SpinViewController : BaseSlotController<ISpinView>, IStateMachineListenerController, IDisposable
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISpinParams _spinParams;
        private readonly SlotSession _slotSession;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IHudCoordinator _hudCoordinator;
        private bool _spinRequested;

        public SpinViewController(ISpinView view, ServiceContainer container) : base(view, container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _spinParams = container.GetService<ISpinParams>();
            _slotSession = container.GetService<SlotSession>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _hudCoordinator = container.GetService<IHudCoordinator>();

            var listener = container.GetService<SpinViewMachineListener>();
            listener.ViewController = this;
            StateMachineListener = listener;

            _hudCoordinator.Available += EnableSpins;
            _hudCoordinator.Unavailable += OnHudUnavailable;
        }

        public IStateMachineListener StateMachineListener { get; private set; }

        private bool ExtraBet => _slotSession.CurrentBet.IsExtraBet;

        /// <summary>
        /// True inside a free-spin round; the spin that finishes the round counts as a regular one.
        /// </summary>
        private bool IsFreeSpins
        {
            get
            {
                var response = _gameStateMachine.CurrentResponse;
                return response != null && response.IsFreeSpins && response.FreeSpinsInfo.Event != "finished";
            }
        }

        public void SpinButtonClicked()
        {
            switch (View.State)
            {
                case SpinViewState.SpinEnabled:
                    DoSpin();
                    break;
                case SpinViewState.StopEnabled:
                    _gameStateMachine.DoStop();
                    DisableStopButton();
                    break;
                case SpinViewState.AutospinEnabled:
                    StopAutoSpins();
                    break;
            }
        }

        public void SpinButtonLongTouched()
        {
            if (View.State == SpinViewState.SpinEnabled)
            {
                Container.GetService<AutoSpinPanelViewController>()?.ShowPanel();
            }
        }

        /// <summary>
        /// Asks the state machine for a spin; false while the HUD is unavailable.
        /// </summary>
        public bool DoSpin()
        {
            if (!_hudCoordinator.IsAvailable)
            {
                return false;
            }

            _spinRequested = true;
            View.ToDisableSpinState(ExtraBet, IsFreeSpins);
            _gameStateMachine.DoSpin();
            return true;
        }

        public void DoSpinIfRequested()
        {
            if (_spinRequested)
            {
                _gameStateMachine.DoSpin();
            }
        }

        public void RemoveSpinRequest()
        {
            _spinRequested = false;
        }

        /// <summary>
        /// Turns auto spins on and starts the first one.
        /// </summary>
        public void AutoSpinClicked()
        {
            _spinParams.AutoSpin = true;
            DoSpin();
        }

        public void EnableSpins()
        {
            if (!_hudCoordinator.IsAvailable)
            {
                return;
            }

            if (_spinParams.AutoSpin)
            {
                View.ToAutoSpinState(ExtraBet);
            }
            else
            {
                View.ToSpinState(ExtraBet, IsFreeSpins);
            }
        }

        /// <summary>
        /// With invisible set, the button shows the free-spin look instead of the disabled spin.
        /// </summary>
        public void DisableSpinButton(bool invisible = false)
        {
            if (invisible)
            {
                View.ToFreeSpinsState();
            }
            else
            {
                View.ToDisableSpinState(ExtraBet, IsFreeSpins);
            }
        }

        public void EnableStopButton()
        {
            if (_spinParams.AutoSpin)
            {
                View.ToAutoSpinState(ExtraBet);
            }
            else
            {
                View.ToStopState(ExtraBet, IsFreeSpins);
            }
        }

        public void EnableStopButtonOnAccelerate()
        {
            EnableStopButton();
        }

        public void DisableStopButton()
        {
            View.ToDisableStopState(ExtraBet, IsFreeSpins);
        }

        /// <summary>
        /// When auto spins ran out on this spin, the button leaves the auto-spin mode.
        /// </summary>
        public void CheckAutoSpinCondition()
        {
            if (!_spinParams.AutoSpin && View.State == SpinViewState.AutospinEnabled)
            {
                DisableStopButton();
            }
        }

        /// <summary>
        /// A paid spin takes its total bet off the shown balance and holds the balance until the
        /// spin's win is added; free spins cost nothing.
        /// </summary>
        public void UpdateBalance()
        {
            if (!IsFreeSpins)
            {
                _balanceUpdater.DecreaseBalanceAndStopUpdate(_slotSession.TotalBet);
            }
        }

        public void PiggyAnimation()
        {
            var piggyBankManager = Container.GetService<LobbyFacade>().Resolve<IPiggyBankManager>();
            if (piggyBankManager.Enabled)
            {
                _balanceUpdater.PiggyBankAnim(piggyBankManager.ThresholdPercent);
            }
        }

        /// <summary>
        /// A spin refused for its balance comes back as a fake response, and auto spins stop when
        /// the balance no longer covers the next one.
        /// </summary>
        public void VerifyBalance(ISpinResponse response)
        {
            if (response.IsFakeResponse || (_spinParams.AutoSpin && !_balanceUpdater.IsBalanceEnough(_slotSession.TotalBet)))
            {
                StopAutoSpins();
            }
        }

        private void StopAutoSpins()
        {
            if (!_spinParams.AutoSpin)
            {
                return;
            }

            _spinParams.AutoSpin = false;
            var autoSpinsCounter = Container.GetService<AutoSpinsCounterController>();
            if (autoSpinsCounter != null)
            {
                autoSpinsCounter.Count = 0;
            }
            EnableStopButton();
        }

        private void OnHudUnavailable()
        {
            DisableSpinButton();
        }

        public void Dispose()
        {
            _hudCoordinator.Available -= EnableSpins;
            _hudCoordinator.Unavailable -= OnHudUnavailable;
            View.Dispose();
        }
    }
}
