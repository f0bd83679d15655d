/*
 * Builds, without running, the action sequences that play when feature icons on stopped reels are
 * collected. Multiplier and coin values fly to the HUD, jackpots open a popup showing the amount,
 * and advances fly to a numbered star placeholder and then start that quest's progress animation.
 * Each method takes the first stopped entity at the reel position and wraps the fly steps from the
 * inherited helper between starting and stopping that entity's "collect" animation and sound. The
 * constructor sets the curve those flights inherit.
 */
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    public class Game163CollectFeature : FlyActionHelper, IGame150CollectFeature
    {
        private readonly IReelSoundModel _reelSound;
        private readonly MultiSceneReelsEngine _reelsEngine;
        private readonly Node _gameNode;
        private readonly Node _jp_popup;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        #region Constructor

        public Game163CollectFeature(ServiceContainer container) : base(container)
        {
            // The engine is cast to MultiSceneReelsEngine, so construction throws
            // InvalidCastException if the game engine is any other type.
            _reelsEngine = (MultiSceneReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _jp_popup = _gameNode.FindById("jp_popup");
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            // Sets a quadratic Bezier whose control point is halfway along X and at half the
            // start's Y. For example, start (100, 400) and end (500, 0) give control (300, 200).
            InterpolationFunction = (start, end, value) => Vector2D.SquaredBezieInterpolation(start,
                new Vector2D((start.X + end.X) / 2, start.Y / 2), end, value);
        }

        #endregion

        #region Implementation of IGame150CollectFeature

        public AbstractAction CollectMultiplierToHud(int pos, double multiplier)
        {
            // The entity is captured when the sequence is built, not when it runs. With `?.` and
            // FirstOrDefault, an empty or null result gives a null entity.
            var entity = _reelsEngine.GetReelStopedEntities(pos)?.FirstOrDefault();
            // Item1 and Item2 of the helper's result run one after the other, between the collect
            // animation's start and stop.
            var tuple = CollectSceneOnIconToHud(pos, multiplier, true, true, "feature_multiplier.scene", "icon_txt",
                "anim");

            // The sound is stopped before it is played, so every collect starts it from a stopped
            // state.
            return new SequenceAction(
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StartAnimation(entity, "collect"); }),
                tuple.Item1,
                tuple.Item2,
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StopAnimation(entity, "collect"); })
            );
        }

        /// <summary>
        /// Same shape as CollectMultiplierToHud, but it uses "feature.scene" and passes false for
        /// both flags to the helper.
        /// </summary>
        public AbstractAction CollectCoinsToHud(int pos, double coins)
        {
            var tuple = CollectSceneOnIconToHud(pos, coins, false, false, "feature.scene", "icon_txt", "anim");
            var entity = _reelsEngine.GetReelStopedEntities(pos)?.FirstOrDefault();
            return new SequenceAction(
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StartAnimation(entity, "collect"); }),
                tuple.Item1,
                tuple.Item2,
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StopAnimation(entity, "collect"); }));
        }

        /// <summary>
        /// Nothing flies here. The icon's collect animation is held for its own duration, and then
        /// the jackpot popup is shown.
        /// </summary>
        public AbstractAction CollectJackpots(int pos, double coins, int type)
        {
            var entity = _reelsEngine.GetReelStopedEntities(pos)?.FirstOrDefault();           
            return new SequenceAction(
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StartAnimation(entity, "collect"); }),                
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect")),
                new FuncIntervalAction(() => { _reelsEngine.StopAnimation(entity, "collect"); }),

                new FuncIntervalAction(() =>
                {
                    // The text and popup state are set only when this step runs, and the amount is
                    // formatted with NumberFormatter.Format(coins, 2).
                    _jp_popup.FindById<BitmapTextNode>("jp_txt").Text =
                        NumberFormatter.Format(coins, 2);
                    _jp_popup.StateMachine.SwitchToState($"jackpot_{type}");
                }),
                new EmptyIntervalAction(_jp_popup.StateMachine.GetStateDuration($"jackpot_{type}"))
            );            
        }

        public AbstractAction CollectAdvance(int pos, int id)
        {
            var entity = _reelsEngine.GetReelStopedEntities(pos)?.FirstOrDefault();
            // The target is the star placeholder for quest id. Its position becomes the flight's
            // destination.
            var source = _gameNode.FindById($"star_placeholder_{id}");
            Vector2D destPoint = GetDestinationMovingScenePosition(source);
            var tuple = CollectFromIconToMachineHolder(pos, destPoint, 0, true, false, "feature.scene", "icon_txt", "anim", null);
            return new SequenceAction(
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StartAnimation(entity, "collect"); }),
                tuple.Item1,
               tuple.Item2,
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() =>
                {
                    // Switching the quest's progress state comes last, so the progress animation
                    // starts only after the flight has finished.
                    _gameNode.FindById($"progress_stm_{id}").StateMachine.SwitchToState("progress_anim");
                    _reelsEngine.StopAnimation(entity, "collect");
                })
            );
        }

        #endregion
    }
}
