/*
 * A variant of the Game19 provider. Its icon collect animation uses one shared "collect" reel
 * sound rather than a per-icon sound, and then returns the icon to "default". The constructor
 * forwards the logo flag, the hidden node and the move duration, which defaults to 792, to the
 * base. The reset does not use the base reset logic.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game19;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game23
{
    class Game23ProgressiveBonusActionsProvider : Game19ProgressiveBonusActionsProvider
    {
        public Game23ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName, bool progressiveLogo = false, Node hiddenNode = null, int moveAnimDuration = 792)
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode) { }

        public override AbstractAction IconAnimationAction(int position)
        {
            // Same row-by-row decomposition: reel = position % ReelCount, row = position /
            // ReelCount.
            var reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
            var symbolIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);

            var collectableEntity = _reelEngine.GetStopedEntities(reelIndex, symbolIndex).FirstOrDefault();
            var drawableIndex = collectableEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

            var iconAnimScene = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
            var animState = iconAnimScene.StateMachine.FindStateById("anim");

            // Every collected symbol plays this same sound instance, regardless of its drawable
            // index.
            var soundId = "collect";

            // The sound is stopped and then played so that it restarts, and the icon holds for its
            // "anim" duration before switching to "default".
            var action = new SequenceAction(
                new ParallelAction(
                    new FuncIntervalAction(() => _reelEngine.StartAnimation(collectableEntity, "anim")),
                    new StopSoundAction(_reelsSoundModel.GetSoundInstance(soundId)),
                    new PlaySoundAction(_reelsSoundModel.GetSoundInstance(soundId)),
                    new EmptyIntervalAction((animState.EnterAction as AbstractIntervalAction).Duration)
                    ),
                new FuncIntervalAction(() => _reelEngine.StartAnimation(collectableEntity, "default")));

            return action;
        }

        public override AbstractAction ResetAction()
        {
            // Waits a fixed 3800 and then only sends "default" to the progressive holder. Unlike
            // the Game10 version, this reset is not gated on the step counter.
            return new SequenceAction(new EmptyIntervalAction(3800), new FuncIntervalAction(() =>
            {
                _progressiveScene.FindById(_progressiveHolderId).StateMachine.SendEvent(new ParamEvent<string>("default"));
            }));
        }
    }
}
