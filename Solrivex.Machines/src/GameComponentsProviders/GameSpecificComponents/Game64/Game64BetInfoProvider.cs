/*
 * Shows or hides a bet info overlay depending on whether the bet stored by the Game64
 * upgrade-icons provider differs from the session's total bet. The constructor loads the overlay
 * scene, attaches it to the game node on top of everything else, and subscribes ShowBetInfo to two
 * triggers: bet-index changes and leaving the Init state. HideBetInfo is put in front of the
 * Accelerate state's existing enter action, so the overlay closes as a spin starts. The _isShowed
 * flag is shared by both methods, so show and hide events are only sent when the state actually
 * changes.
 */
using System;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Machines.Slots.Common;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    internal class Game64BetInfoProvider
    {
        private readonly ServiceContainer _container;
        private SlotSession _slotSession;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;

        protected readonly Node _root;

        protected readonly Node _scene;

        private bool _isShowed;

        private Game64UpgradeIconsAnimationProvider _game64UpgradeIconsAnimationProvider;
        public Game64BetInfoProvider(ServiceContainer container)
        {
            _isShowed = false;

            _container = container;

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            _root = container.GetService<ISlotGame>().GameNode;
            _game64UpgradeIconsAnimationProvider = container.GetService<Game64UpgradeIconsAnimationProvider>();

            // The userTriggered argument is ignored, so every bet-index change is handled the same
            // way.
            _slotSession.BetIndexChanged += (userTriggered) => ShowBetInfo();

            _scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "bet_info_scene.scene");
            _scene.Initialize();
            // The maximum draw order keeps the overlay above every other child of the game node.
            _scene.DrawOrder = Int32.MaxValue;
            _scene.Visible = true;
            _scene.Active = true;

            _root.AddChild(_scene);
            _gameStateMachine.Init.Exited += ShowBetInfo;

            // The hide step is run first and the previous enter action after it, so the existing
            // accelerate behaviour is kept.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new FuncIntervalAction(() =>
            {
                HideBetInfo();
            }, true), _gameStateMachine.Accelerate.EnterAction);
        }

        private void ShowBetInfo()
        {
            bool isCorrectBet = false;
            double tetrisBet = _slotSession.TotalBet;
            double currentBetvalue = _game64UpgradeIconsAnimationProvider.GetCurrentBet() / _slotSession.CurrentLine;

            // The stored bet is accepted only if its per-line value matches one of the machine's
            // bets. For example, a stored bet of 50 over 10 lines gives 5. If 5 is in the list,
            // tetrisBet becomes 50.
            foreach (InternalBet item in _slotSession.MachinesInfo.Bets)
            {
                if (_game64UpgradeIconsAnimationProvider.GetCurrentBet() / _slotSession.CurrentLine == item.Bet)
                {
                    isCorrectBet = true;
                    tetrisBet = _game64UpgradeIconsAnimationProvider.GetCurrentBet();
                }
            }
            // When no per-line match exists, tetrisBet still holds TotalBet, and the stored bet is
            // reset to that value.
            if (!isCorrectBet)
            {
                _game64UpgradeIconsAnimationProvider.SetCurrentBet(tetrisBet);
            }

            // The overlay opens only when all four conditions hold: it is not already open, the
            // symbol exists, the bet is valid, and the stored bet differs from TotalBet. For
            // example, a stored bet of 50 against a TotalBet of 20 opens it.
            if ((!_isShowed && _game64UpgradeIconsAnimationProvider.IsSymbolExists() && !(_slotSession.TotalBet == tetrisBet)) && isCorrectBet)
            {
                var infoScene = _scene.FindById<Node>("bet_info");

                // If the hide animation is still running, "promptly" is sent instead of "show".
                if (!infoScene.StateMachine.FindStateById("hide").EnterAction.IsDone)
                    infoScene.StateMachine.SendEvent(new ParamEvent<string>("promptly"));
                else infoScene.StateMachine.SendEvent(new ParamEvent<string>("show"));

                _isShowed = true;
            }
            else
            {
                // The overlay closes only once the total bet equals the stored bet again.
                if (_slotSession.TotalBet == _game64UpgradeIconsAnimationProvider.GetCurrentBet())
                {
                    HideBetInfo();
                }
            }
        }

        private void HideBetInfo()
        {
            if (_isShowed)
            {
                var infoScene = _scene.FindById<Node>("bet_info");
                infoScene.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _isShowed = false;
            }
        }
    }
}
