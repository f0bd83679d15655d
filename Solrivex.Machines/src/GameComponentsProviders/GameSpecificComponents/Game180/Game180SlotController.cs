/*
 * Wires game 180's bonus features, win animations, reel fading, balance updates and total
 * multiplier panel into the game state machine through handlers and wrapped enter actions. When a
 * bonus win is pending, the balance is locked to the total win. After animations, it resumes only
 * for line-win-only spins. The multiplier panel is set, updated or reset depending on the
 * free-spin phase.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using System;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    public class Game180SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly Game180TotalMultPanel _totalMultPanel;
        private readonly Game180BonusFeaturesProvider _bonusFeaturesProvider;
        private readonly Game180WinAnimationProvider _winAnimationProvider;
        private readonly IFadeReelsProvider _fadeReelProvider;
        private readonly Game180IconsReplacer _iconsReplacer;
        private readonly Game180ExtendedGameStateMachine<ISpinResponse> _extendedGameStateMachine;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly Lazy<FastSpinsController> _fastSpinsController;

        public Game180SlotController(ServiceContainer container) : base(container)
        {

            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _totalMultPanel = container.GetService<Game180TotalMultPanel>();
            _bonusFeaturesProvider = container.GetService<Game180BonusFeaturesProvider>();
            _winAnimationProvider = container.GetService<Game180WinAnimationProvider>();
            _fadeReelProvider = container.GetService<IFadeReelsProvider>();
            _iconsReplacer = container.GetService<Game180IconsReplacer>();
            // The cast yields null unless the state machine is a Game180ExtendedGameStateMachine,
            // whose extra states CreateSubscriptions hooks.
            _extendedGameStateMachine = _gameStateMachine as Game180ExtendedGameStateMachine<ISpinResponse>;
            // The controller is resolved on first access, in the Animation exit handler.
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);

            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // Init handlers run in the order added, so this preprocessing precedes the multiplier
            // panel handler below.
            _gameStateMachine.Init.Entered += _iconsReplacer.PreprocessViewReelsOnRespinRecovery;
            _extendedGameStateMachine.WaitAccelerationComplete.Entered += () =>
            {
                if (_winAnimationProvider.HasBonusWin)
                {
                    _balanceUpdater.LockBalance(_gameStateMachine.CurrentResponse.TotalWin);
                }
            };
            // The flag passed is true when fast spins are off.
            _extendedGameStateMachine.Animation.Exited += () =>
            {
                if (!_winAnimationProvider.HasBonusWin && _winAnimationProvider.HasWinLineWin)
                {
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                }
            };
            // After the original action, the fade is turned off if there is a line win, then the
            // bonus icons play "anim".
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpins.EnterAction,
                new FuncIntervalAction(() =>
                {
                    if (_winAnimationProvider.HasWinLineWin)
                    {
                        _fadeReelProvider.EnableFade(false);
                    }
                }, true), 
                new LazyAction(() => _winAnimationProvider.AnimateBonusIcons("anim")));
            // The line-win animation runs beside the original, delayed by 600 when it is not
            // empty.
            _gameStateMachine.ShortWinLines.EnterAction = new ParallelAction(
                _gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(() => new AddDelayBeforeIfNotEmpty(_winAnimationProvider.ApplyWinLineWin(), 600)));
            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                _gameStateMachine.Animation.EnterAction,
                new LazyAction(() => _winAnimationProvider.NoBonusBigWin()));
            // Built lazily on entry, so each step reads the current response. The fade goes off
            // for line plus bonus wins (&& binds before ||) or when free spins just "started".
            // Start, popup, bonus (+200), multiplied win (+900) and final win then play in order.
            _extendedGameStateMachine.BonusActivation.EnterAction = new LazyAction(() =>
                new SequenceAction (
                    new FuncIntervalAction(() =>
                    {
                        if (_winAnimationProvider.HasWinLineWin && _winAnimationProvider.HasBonusWin ||
                            _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                        {
                            _fadeReelProvider.EnableFade(false);
                        }
                    }, true),
                    _winAnimationProvider.OnStartFreeSpins(),
                    _winAnimationProvider.ShowExpressBonusPopup(),
                    new AddDelayAfterIfNotEmpty(_bonusFeaturesProvider.ActivateBonus(), 200),
                    new AddDelayAfterIfNotEmpty(_winAnimationProvider.ApplyMultipliedWin(), 900),
                    _winAnimationProvider.ApplyFinalWin()));
            // When resuming inside free spins, the panel is set without animation.
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    _totalMultPanel.UpdateNoAnim();
                }
            };
            // The animated update skips the spin where free spins "started".
            _gameStateMachine.Stop.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    _totalMultPanel.Update();
                }
            };
            // The reset happens in the base game and on the "finished" free spin. Other free spins
            // keep their total.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                }
                else
                {
                    _totalMultPanel.Reset();
                }
            };
        }
    }
}
