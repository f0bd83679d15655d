/*
 * Rewrites symbol ids in a fake response's view reels when WaitAccelerationComplete is entered,
 * before that state's existing enter action. If the previous response was a "freeRespin" spin that
 * had not finished, every visible cell becomes 13. Otherwise each cell holding 20 becomes 6 and
 * each holding 13 becomes 5. The response array is edited in place, so every later reader of
 * ViewReels sees the rewritten ids.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114
{
    public class Game114RespinIconsPreparatorProvider : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Hides the base member with the concrete ReelsEngine taken from the slot engine provider,
        /// so ReelConfig is reachable.
        /// </summary>
        protected new readonly ReelEngine.GameComponents.ReelsEngine ReelEngine;

        public Game114RespinIconsPreparatorProvider(ServiceContainer container) : base(container)
        {
            ReelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // LazyAction runs PreprocessResponse on entry, so it sees the response current at that
            // moment.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(PreprocessResponse),
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction()
            );
        }

        private AbstractAction PreprocessResponse()
        {
            // Only fake responses with view reels are touched, and only when a previous response
            // exists to compare with.
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null && _gameStateMachine.CurrentResponse.IsFakeResponse &&
                _gameStateMachine.CurrentResponse?.ViewReels != null)
            {
                if (_gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "freeRespin" &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo?.Event != "finished")
                {
                    for (var reelIndex = 0; reelIndex < ReelEngine.ReelConfig.ReelCount; reelIndex++)
                    {
                        for (var lineIndex = 0; lineIndex < ReelEngine.ReelConfig.LineCount; lineIndex++)
                        {
                            // Covers ReelCount × LineCount visible cells. For example, a 5×3
                            // layout writes 15 cells.
                            _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 13;
                        }
                    }
                }
                else
                {
                    for (var reelIndex = 0; reelIndex < ReelEngine.ReelConfig.ReelCount; reelIndex++)
                    {
                        for (var lineIndex = 0; lineIndex < ReelEngine.ReelConfig.LineCount; lineIndex++)
                        {
                            // The two checks run in sequence: a 20 becomes 6 and then fails the
                            // test for 13, so it stays 6.
                            if (_gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] == 20)
                                _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 6;
                            if (_gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] == 13)
                                _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 5;
                        }
                    }
                }
            }

            // All edits are done while the action is built, so an empty action is enough to let
            // the state go on.
            return new EmptyIntervalAction();
        }
    }
}
