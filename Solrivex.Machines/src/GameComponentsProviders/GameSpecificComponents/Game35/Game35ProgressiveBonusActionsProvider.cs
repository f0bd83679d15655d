/*
 * Keeps the shared progressive bonus actions for one game and changes how the progressive display
 * is rebuilt on recovery. ProgressiveRecovery restarts the holder's state machine, replays events
 * for the free-spins state and for each completed step, and then stores the recovered step in
 * _currentStep.
 */
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using ILogger = MetroLog.ILogger;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game35
{
    public class Game35ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game35ProgressiveBonusActionsProvider(ServiceContainer container,
            string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId,
            string destinationHolderName, int moveAnimDuration = 625, bool progressiveLogo = false,
            Node hiddenNode = null)
        : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId,
            destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode, true)
        {
        }

        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            var progressiveNode = _progressiveScene.FindById(_progressiveHolderId);
            // Restarting and then sending "default" clears any state left before recovery, so the
            // events below are applied from a known start.
            progressiveNode.StateMachine.Restart();
            progressiveNode.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            // Free-spins info whose event is anything other than "started" puts the holder in
            // "fs". A null event also counts.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                progressiveNode.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fs"));
            }

            // On the last step with reset requested, the counter restarts at 0 and no step events
            // are sent. With 5 steps, a recovered step of 4 becomes 0.
            if (step == _stepsCount - 1 && resetWhenCollectingComplete)
            {
                step = 0;
            }
            else
            {
                // Holders h_0 through h_(step-1) get "s3", and any holder that is not found is
                // skipped. Step 3 marks h_0, h_1 and h_2.
                for (int i = 0; i < step; i++)
                {
                    var holder = _progressiveScene.FindById("h_" + i);
                    if (holder != null)
                    {
                        holder.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("s3"));
                    }
                }

                progressiveNode.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_" + step));
            }

            _currentStep = step;
        }
    }
}
