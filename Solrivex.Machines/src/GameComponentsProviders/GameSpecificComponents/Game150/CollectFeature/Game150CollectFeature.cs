/*
 * Builds animated actions that fly a collected coin or multiplier value from a reel position to
 * the HUD. Each collect method gets a fly action and a show action from the base helper. It wraps
 * them in a sequence that restarts the "collect" sound and starts the symbol's "collect" animation
 * before the flight, then stops both afterwards. The jackpot and advance hooks return zero-length
 * actions, so callers can sequence them with no visible effect.
 */
using System.Linq;
using Pulse;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Content;
using Pulse.Scene;
using Autofac;
using Pulse.Components;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using System;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature
{
    public class Game150CollectFeature : FlyActionHelper, IGame150CollectFeature
    {
        private readonly IReelSoundModel _reelSound;
        private readonly MultiSceneReelsEngine _reelsEngine;

        public Game150CollectFeature(ServiceContainer container) : base(container)
        {
            // The cast requires the registered game engine to be a MultiSceneReelsEngine; any
            // other engine type makes this constructor throw InvalidCastException.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }
        
        public AbstractAction CollectMultiplierToHud(int pos, double multiplier)
        {
            // The entity is looked up when the action is built, not when it runs, and only the
            // first stopped entity at this position is animated. A null or empty result leaves it
            // null, and it is passed on unchanged.
            var entity = _reelsEngine.GetReelStopedEntities(pos)?.FirstOrDefault();
            // The multiplier variant uses "feature_multiplier.scene" and shows the value on the
            // flying scene. The coin variant uses "feature.scene" and does not show the value on
            // the scene.
            var (flyAction, showAction) = this.CollectSceneOnIconToHud(pos, multiplier, showValueOnScene: true, isMultiplier: true, 
                "feature_multiplier.scene", "icon_txt", "anim");

            // The sound is stopped before it plays, so an overlapping collect restarts it from the
            // start. The closing sound stop and animation stop run only after the fly and show
            // actions complete.
            return new SequenceAction(new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StartAnimation(entity, "collect"); }, true),
                flyAction,
                showAction,
                (new StopSoundAction(_reelSound.GetSoundInstance("collect"))),
                (new FuncIntervalAction(() => { _reelsEngine.StopAnimation(entity, "collect"); }, true)));

        }
        
        public AbstractAction CollectCoinsToHud(int pos, double coins)
        {
            var (flyAction, showAction) = this.CollectSceneOnIconToHud(pos, coins, showValueOnScene: false, isMultiplier: false, 
                "feature.scene", "icon_txt", "anim");

            var entity = _reelsEngine.GetReelStopedEntities(pos)?.FirstOrDefault();

            return new SequenceAction(new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                new FuncIntervalAction(() => { _reelsEngine.StartAnimation(entity, "collect"); }, true),
                flyAction,
                showAction,
                (new StopSoundAction(_reelSound.GetSoundInstance("collect"))),
                (new FuncIntervalAction(() => { _reelsEngine.StopAnimation(entity, "collect"); }, true)));

            
        }

        public AbstractAction CollectJackpots(int pos, double amount, int type)
        {
            return new EmptyIntervalAction(0);
        }

        public AbstractAction CollectAdvance(int pos, int id)
        {
            return new EmptyIntervalAction(0);
        }
    }
}
