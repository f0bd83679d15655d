/*
 * Builds QA lines about win totals for the slot debug panel by following the game state machine.
 * Init registers the concrete calculator provider, registers this object with the panel and
 * subscribes to state entries. Entering the Init state creates the ITotalWinCalculator for the
 * current session. Later states (accelerate, acceleration complete, respin, collapse) forward to
 * that calculator, so those states must not be entered before Init has run. Scatter and Bonus
 * entries resolve a mini-game provider once and listen for a single BonusFinished to report the
 * bonus win. GetLines rebuilds its cached lines only when the calculator reports itself dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators
{
    public class QACalculator : IQACalculator
    {
        /// <summary>
        /// GetLines returns this same list instance every time, so callers see it refilled in
        /// place.
        /// </summary>
        private readonly List<string> _linesWithInfo = new();

        private readonly ServiceContainer _container;
        private readonly ISlotQAInfo _debugPanel;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IUserInfoHolder _userInfoHolder;

        private SlotSession _slotSession;
        /// <summary>
        /// Null until the Init state is entered. GetLines guards against that, but the state
        /// handlers do not.
        /// </summary>
        private ITotalWinCalculator _totalWinCalculator;
        /// <summary>
        /// Resolved lazily on the first Scatter or Bonus entry and then kept.
        /// </summary>
        private BaseMiniGameProvider _miniGameProvider;

        public QACalculator(ServiceContainer container)
        {
            _container = container;
            _debugPanel = container.GetService<LobbyFacade>().Resolve<ISlotQAInfo>();
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        private void OnCollapse()
        {
            _totalWinCalculator.OnCollapse();
        }

        /// <summary>
        /// Runs on each entry to the Init state and replaces the calculator, so totals start over.
        /// It depends on the provider that Init registers.
        /// </summary>
        private void OnInit()
        {
            _slotSession = _container.GetService<SlotSession>();
            _totalWinCalculator = _container.GetService<IQAConcreteCalculatorProvider>().GetCalculator(_slotSession, _container);
            _totalWinCalculator.OnSlotStarted();
        }

        private void OnMakeRequest()
        {
            _totalWinCalculator.OnSpinRequest();
        }

        private void OnWaitAccelerationComplete()
        {
            _totalWinCalculator.OnSpinRequestCompleted();
        }

        private void OnRespinEntered()
        {
            _totalWinCalculator.OnRespinRequestCompleted();
        }

        public void Init()
        {
            // Must be registered before the Init state is entered, because OnInit resolves this
            // service.
            _container.AddService<IQAConcreteCalculatorProvider>(_ => new QAConcreteCalculatorProvider());
            _debugPanel.RegisterCalculator(this);
            _gameStateMachine.Accelerate.Entered += OnMakeRequest;
            _gameStateMachine.WaitAccelerationComplete.Entered += OnWaitAccelerationComplete;
            _gameStateMachine.Respin.Entered += OnRespinEntered;
            _gameStateMachine.Init.Entered += OnInit;
            _gameStateMachine.CollapseState.Entered += OnCollapse;
            _gameStateMachine.Scatter.Entered += Scatter_Entered;
            _gameStateMachine.Bonus.Entered += Bonus_Entered;
        }

        /// <summary>
        /// Checks the required providers in a fixed order (Gamble, then Scatter, then Bonus) and
        /// uses the first one found. If none is listed, it still falls back to BonusGameProvider.
        /// GameView must be a BaseSlotGame, or the cast throws.
        /// </summary>
        private BaseMiniGameProvider TryResolveBaseMiniGameProvider()
        {
            var baseOperation = _container.GetService<GameOperation>();
            var slotGame = (BaseSlotGame)baseOperation.GameView;
            BaseMiniGameProvider currentMiniGameProvider = null;

            if (slotGame.SlotRequiredProviders.Contains(typeof(GambleGameProvider)))
            {
                currentMiniGameProvider = _container.GetService<GambleGameProvider>();
            }
            else if (slotGame.SlotRequiredProviders.Contains(typeof(ScatterGameProvider)))
            {
                currentMiniGameProvider = _container.GetService<ScatterGameProvider>();
            }
            else if (slotGame.SlotRequiredProviders.Contains(typeof(BonusGameProvider)))
            {
                currentMiniGameProvider = _container.GetService<BonusGameProvider>();
            }
            else
            {
                currentMiniGameProvider = _container.GetService<BonusGameProvider>();
            }
            return currentMiniGameProvider;
        }

        private void Scatter_Entered()
        {
            if (_miniGameProvider == null)
            {
                _miniGameProvider = TryResolveBaseMiniGameProvider();
            }
            if (_miniGameProvider != null)
            {
                // Subscribes on each Scatter entry. The handler removes itself after firing, so
                // each subscription reports one bonus.
                if (_miniGameProvider.BonusGame != null) _miniGameProvider.BonusGame.BonusFinished += BonusScatterFinished;
            }
        }
        
        private void Bonus_Entered()
        {
            if (_miniGameProvider == null)
            {
                _miniGameProvider = TryResolveBaseMiniGameProvider();
            }

            if (_miniGameProvider == null) return;
            if (_miniGameProvider.BonusGame != null) _miniGameProvider.BonusGame.BonusFinished += BonusFinished;
        }

        private void BonusScatterFinished(BonusFinishedArgs eventArgs)
        {
            if (eventArgs == null) return;
            // fullPaid is true only when the bonus paid the whole total. For example, BonusWin 50
            // with TotalWin 50 gives true, and 50 with 80 gives false. additionWin falls back to 0
            // when the response or its result is null.
            var fullPaid = eventArgs.BonusWin == eventArgs.TotalWin;
            _totalWinCalculator.OnBonus(eventArgs.BonusWin, eventArgs.Response?.result?.additionWin ?? 0, fullPaid);
                        
            if (_miniGameProvider != null && _miniGameProvider.BonusGame != null)
            {
                _miniGameProvider.BonusGame.BonusFinished -= BonusScatterFinished;
            }
        }
        
        /// <summary>
        /// The body matches BonusScatterFinished. A separate method means the Bonus subscription
        /// removes only its own handler and leaves a pending Scatter one in place.
        /// </summary>
        private void BonusFinished(BonusFinishedArgs eventArgs)
        {
            if (eventArgs == null) return;
            var fullPaid = eventArgs.BonusWin == eventArgs.TotalWin;
            _totalWinCalculator.OnBonus(eventArgs.BonusWin, eventArgs.Response?.result?.additionWin ?? 0, fullPaid);
                        
            if (_miniGameProvider != null && _miniGameProvider.BonusGame != null)
            {
                _miniGameProvider.BonusGame.BonusFinished -= BonusFinished;
            }
        }

        public List<string> GetLines()
        {
            // Before OnInit, or while the calculator is not dirty, the previous contents are
            // returned, which can be empty.
            if (_totalWinCalculator != null && _totalWinCalculator.IsDirty)
            {
                _linesWithInfo.Clear();
                _linesWithInfo.AddRange(_totalWinCalculator.GetQAData());
            }

            return _linesWithInfo;
        }
    }
}
