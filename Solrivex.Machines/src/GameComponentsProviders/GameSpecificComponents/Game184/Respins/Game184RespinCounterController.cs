/*
 * Drives the free respin counter from the game state machine. The constructor wraps several state
 * EnterActions so the counter appears when a freeRespin round starts or is recovered, updates
 * during spins, and hides on the return to the base game. _isFreeSpins gates the flow, so Show
 * happens once per round and Hide only after a Show. Each wrap captures the EnterAction present
 * when the constructor runs; an EnterAction assigned to those states later replaces the counter
 * logic.
 */
using Pulse;
using Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins
{
    public class Game184RespinCounterController
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly int _beforeAppearDelay;
        private readonly bool _hideUnderPopup;
        private bool _isFreeSpins = false;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IRespinIconsReplacer _iconReplacer;
        private readonly IRespinCounter _respinCounter;

        public Game184RespinCounterController(ServiceContainer serviceContainer, int beforeAppearDelay = 1000, bool hideUnderPopup = false)
        {
            _serviceContainer = serviceContainer;
            _beforeAppearDelay = beforeAppearDelay;
            _hideUnderPopup = hideUnderPopup;
            _gameStateMachine = _serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconReplacer = serviceContainer.GetService<IRespinIconsReplacer>();
            _respinCounter = serviceContainer.GetService<IRespinCounter>();
            CreateSubscriptions();
        }

        private AbstractAction ToFreeSpins(bool immediately = false)
        {
            // Only a response whose free spins are named freeRespin starts the counter, and only
            // once until ToBaseGame clears the flag. Show runs before Set so the counter node
            // exists before the count is written. immediately is passed as isInitial, so recovery
            // writes the number without the update animation.
            if (!_isFreeSpins && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                var fs = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
                // A group without a count shows 0.
                var numFs = fs.Count ?? 0;
                _isFreeSpins = true;
                return new SequenceAction(_respinCounter.Show(), _respinCounter.Set(numFs, immediately));
            }

            return new EmptyIntervalAction(0);
        }

        private AbstractAction ToBaseGame()
        {
            if (_isFreeSpins)
            {
                _isFreeSpins = false;
                return _respinCounter.Hide();
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The lambda runs when the action runs, so it reads the response that is current at that
        /// moment. offset lets Accelerate show one less: with a group Count of 5, Accelerate
        /// displays 4, while Stop and BeginFreeSpins display 5.
        /// </summary>
        private AbstractAction UpdateFsCounterInternal(int offset = 0)
        {
            return new LazyAction(
                () => {
                    if (_isFreeSpins)
                    {
                        // A missing link anywhere in the response chain, or a different free-spin
                        // name, leaves the counter untouched.
                        if (_gameStateMachine?.CurrentResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup == null ||
                            _gameStateMachine?.CurrentResponse?.FreeSpinsInfo?.Name != "freeRespin")
                        {
                            return new EmptyIntervalAction(0);
                        }
                        else
                        {
                            var fs = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
                            var numFs = fs.Count ?? 0;
                            return _respinCounter.Set(numFs + offset, false);
                        }
                    }

                    return new EmptyIntervalAction(0);
                }
            );
        }

        private void CreateSubscriptions()
        {
            // Recovery runs ToFreeSpins before the state's own action and again after it; the
            // second call returns an empty action if the first already set _isFreeSpins.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => ToFreeSpins(true)),
                _gameStateMachine.FreeSpinsRecovery.EnterAction
            );

            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                UpdateFsCounterInternal(),
                _gameStateMachine.BeginFreeSpins.EnterAction
            );

            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                UpdateFsCounterInternal(),
                _gameStateMachine.Stop.EnterAction
            );

            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                UpdateFsCounterInternal(-1),
                _gameStateMachine.Accelerate.EnterAction
            );

            //всплывашка
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
                new LazyAction(() =>
                {
                    // For a freeRespin round that is not an added-spins event, the non-bonus icons
                    // are replaced after _beforeAppearDelay and the counter then appears,
                    // alongside the popup's own action. If _iconReplacer is absent, only the
                    // counter appears.
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added")
                    {
                        return new SequenceAction(
                            new EmptyIntervalAction(_beforeAppearDelay),
                            new FuncIntervalAction(() => { _iconReplacer?.ReplaceNonBonusIcons(); }, true),
                            new LazyAction(() => ToFreeSpins(false))
                        );
                    }

                    return new EmptyIntervalAction(0);
                }),
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction
            );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() => ToFreeSpins(false))
            );

            // Entering regular spins hides the counter. ToBaseGame checks _isFreeSpins, so this
            // hide and the end-of-free-spins hide never both call Hide.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(new LazyAction(ToBaseGame), _gameStateMachine.RegularSpins.EnterAction);

            if (_hideUnderPopup)
            {
                _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction( 
                    _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                    //скрывается только когда всплывашка уже начинает исчезать, чтобы не засвечивалось реальное кол-во фриспинов
                    new SequenceAction(new EmptyIntervalAction(300), new LazyAction(ToBaseGame))
                );
            }
            else
            {
                _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(new LazyAction(ToBaseGame),
                    _gameStateMachine.EndFreeSpins.EnterAction);
            }
        }
    }
}
