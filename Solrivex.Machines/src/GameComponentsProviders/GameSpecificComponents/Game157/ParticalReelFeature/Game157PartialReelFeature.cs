/*
 * Moves, freezes and animates Game157's reels by changing the reels engine's configuration and
 * entities, and by switching states on the "freeze_reel" scene node. Per-reel offsets come from a
 * visibility map: fully visible reels get zero offset, and the others shift on Y by minus about
 * half a symbol height. The new config goes first to the config provider, then to the engine.
 * Freezing gives reel 1's first stopped entity drawable 2 and marks reel 1 frozen, while
 * unfreezing clears the frozen set. Most public methods return actions so the controller can
 * sequence them with state-machine steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.ParticalReelFeature
{
    public class Game157PartialReelFeature : IGame157PartialReelFeature
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// Filled by `as` casts in the constructor, so these are null if the container's engine or
        /// config provider is not of these dynamic-size types.
        /// </summary>
        private readonly DynamicSizeMultiSceneReelsEngine _reelsEngine;
        private readonly DynamicReelsConfigProvider _configProvider;
        private readonly Node _root;
        /// <summary>
        /// Scene node looked up once by the id "freeze_reel". Its states drive the frame
        /// animations.
        /// </summary>
        private readonly Node _freezeReel;

        public Game157PartialReelFeature(ServiceContainer container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as DynamicSizeMultiSceneReelsEngine;
            _configProvider = container.GetService<IReelsConfigProvider>() as DynamicReelsConfigProvider;
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _freezeReel = _root.FindById("freeze_reel");
            _container = container;
        }

        /// <summary>
        /// Offsets are added in the dictionary's enumeration order, so the list is positional; the
        /// callers here fill the map with keys 0 to ReelCount-1 in order. The provider is updated
        /// first so the engine receives the recomputed ReelsConfig.
        /// </summary>
        private void UpdateConfig(Dictionary<int, Game157ReelVisibility> reelVisibilities)
        {
            var reelOffsets = new List<Vector2D>();
            foreach (var kv in reelVisibilities)
                reelOffsets.Add(kv.Value == Game157ReelVisibility.FullyVisible
                    ? Vector2D.Zero
                    : GetHalfReelOffset(kv.Key));
            _configProvider.UpdateConfig(reelOffsets);
            _reelsEngine.UpdateConfig(_configProvider.ReelsConfig);
        }

        private Vector2D GetHalfReelOffset(int reelIndex)
        {
            // Returns minus the reel's symbol height divided by 2.09 on Y. For example, a 209-unit
            // symbol gives (0, -100).
            return new Vector2D(0,
                -(_reelsEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y / 2.09f));
        }

        public void RandomlyMoveSomeReels()
        {
            var r = new Random();
            var reelVisibilities = new Dictionary<int, Game157ReelVisibility>();
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                // Next(0, 100) > 50 is true for 51 to 99, so each reel is picked 49 times in 100.
                // The bool converts to 1 or 0 before the cast to the enum.
                var moveReel = r.Next(0, 100) > 50;
                reelVisibilities.Add(i,
                    (Game157ReelVisibility) Convert.ToInt32(moveReel));
            }
            UpdateConfig(reelVisibilities);
        }

        public AbstractAction FreezeMiddleWildReel(bool freeze)
        {
            const int fulHeightWildReel = 2;
            if (freeze)
            {
                var actions = new List<AbstractAction>();
                // Sets the first stopped entity on reel 1, position 0, to drawable 2 before the
                // reel is frozen. The ?. skips this step when no such entity exists.
                actions.Add(new FuncIntervalAction(() =>
                {
                    var reelElement = _reelsEngine.GetReelStopedEntities(1, 0).FirstOrDefault();
                    reelElement?.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), fulHeightWildReel);
                }));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Adding reel 1 only once keeps FrozenReels free of duplicates when freeze
                    // runs again, for example from both Init and the popup.
                    if (!_reelsEngine.FrozenReels.Contains(1))
                    {
                        _reelsEngine.FrozenReels.Add(1);
                    }
                }));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Re-checks after the reel is frozen and sets drawable 2 again if it changed.
                    // First() throws when reel 1 has no stopped entity.
                    var reelElement = _reelsEngine.GetReelStopedEntities(1, 0).First();
                    var currentDrawableIndex = reelElement.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    if (currentDrawableIndex == fulHeightWildReel) return;
                    reelElement.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), fulHeightWildReel);
                }));
                return new SequenceAction(actions);
            }
            else
            {
                return new FuncIntervalAction(() =>
                {
                    // Clears every frozen reel, not only reel 1.
                    _reelsEngine.FrozenReels.Clear();
                });
            }
        }

        public AbstractAction RemoveFrameOnReelStop()
        {
            return new ChangeStateAndWaitDurationAction(_freezeReel,
                "unfreeze_idle_hide");
        }

        public AbstractAction ResetReelOffsets()
        {
            var actions = new List<AbstractAction>();
            // The map is built when the method is called, but UpdateConfig runs only when the
            // returned action executes, setting every reel to zero offset.
            var noOffsetReel = new Dictionary<int, Game157ReelVisibility>();
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) noOffsetReel.Add(i, Game157ReelVisibility.FullyVisible);
            actions.Add(new FuncIntervalAction(() => { UpdateConfig(noOffsetReel); }));
            if (actions.Count == 0) return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        public void MoveReelsDependsOnSpinResult(Dictionary<int, Game157ReelVisibility> reelVisibilities)
        {
            UpdateConfig(reelVisibilities);
        }

        public AbstractAction LastReelAction(bool unfreeze)
        {
            // A zero-length action comes first, followed by switching the frame node to "unfreeze"
            // or "freeze".
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            actions.Add(new ChangeStateAndWaitDurationAction(_freezeReel,
                unfreeze ? "unfreeze" : "freeze"));
            if (actions.Count == 0) return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }
    }
}
