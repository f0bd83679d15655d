/*
 * Plays a one-off falling wilds transition: it switches the free spins reel mode, overlays an
 * animated scene, and turns every cell on reels 1 and 3 into a multiplier icon through the base
 * class transform. EnableFeature only assembles deferred actions, so nothing changes on screen
 * until the returned sequence runs. GetMultipliers computes the values once per call.
 * UpdateSceneValues and ChangeIcons both read that same dictionary, so the overlay text and the
 * transformed icons show matching numbers. The overlay is attached to the "falling_wilds_holder"
 * node and removed again at the end.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.FallingWIldsFeature
{
    public class Game144FallingWildFeature : IconTransformProviderBase, IGame144FallingWildsFeature
    {
        private readonly ServiceContainer _container;
        private readonly Node _gameNode;
        private readonly Node _featureNode;
        private readonly MultiSceneIconWithValuesProvider _multiSceneIconWithValues;
        private readonly Pulse.Scene.Node _featureHolder;
        private readonly IHierarchicContentManager _fallingWildContentManager;
        private readonly IFreeSpinsModeProvider _reelsProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        public Game144FallingWildFeature(ServiceContainer container, IHierarchicContentManager fallingWildContentManager) : base(container)
        {
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _fallingWildContentManager = fallingWildContentManager;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _multiSceneIconWithValues = container.GetService<MultiSceneIconWithValuesProvider>();
            // The holder is looked up once here, and EnableFeature later clears all of its
            // children, not only the scene it added.
            _featureHolder = _gameNode.FindById("falling_wilds_holder");
            _reelsProvider = container.GetService<IFreeSpinsModeProvider>();
        }

        /// <summary>
        /// Builds one value per cell, keyed by reelEngine.GetPosition. The provider is asked once
        /// per reel with line -1, so every line of a reel carries the same number: if reel 1's
        /// description holds 5, all cells of reel 1 map to 5.
        /// </summary>
        private Dictionary<int, MultiSceneIconValueDescription> GetMultipliers(int drawId)
        {
            var multipliers = new Dictionary<int, MultiSceneIconValueDescription>();
            for (var reel = 0; reel < reelEngine.InternalConfig.ReelCount; reel++)
            {
                var fakeValueDescription = _multiSceneIconWithValues.GetFakeValueDescription(reel, -1, drawId);
                for (var line = 0; line < reelEngine.InternalConfig.LineCount; line++)
                {
                    var valueDescription =
                        new MultiSceneIconValueDescription("icon_txt",
                            fakeValueDescription.NumberValue, reelEngine.GetPosition(reel, line));
                    multipliers.Add(reelEngine.GetPosition(reel, line), valueDescription);
                }
            }
            return multipliers;
        }

        private void UpdateSceneValues(Node scene, Dictionary<int, MultiSceneIconValueDescription> multipliers,
            List<int> reels)
        {
            foreach (var reel in reels)
            {
                for (var line = 0; line < 6; line++)
                {
                    var icon = scene.FindById($"reel_{reel}_{line}");
                    if (icon == null)
                        continue;
                    var valueDescription = multipliers[reelEngine.GetPosition(reel, line)];
                    Game140.Game140HelperComponent.UpdateTextOnIcon(icon, valueDescription.NumberValue.ToString(), "icon_txt");
                }
            }
        }
        
        public AbstractAction EnableFeature(string fsName)
        {
            var actions = new List<AbstractAction>();
            var possibleReels = new List<int> {1, 3};
            var drawId = 28;
            // The values are fixed when the sequence is built, not when it runs.
            var multipliers = GetMultipliers(drawId);
            
            var featureScene =
                _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_fallingWildContentManager, "scene.scene");
            featureScene.Initialize();
            featureScene.DrawOrder = 10000;
            featureScene.Visible = true;
            featureScene.Active = true;
            var modes = featureScene.FindById("modes");
            
            var list = new List<int> {1, 3};

            // The overlay's "anim" enter duration paces the sequence. If that enter action is not
            // an interval action, the duration is 0 and both waits collapse.
            var showDuration = (modes.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)?.Duration ?? 0;
            
            // The text is set before the scene is attached to the holder.
            UpdateSceneValues(featureScene, multipliers, list);
            
            actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsProvider.SetMode(fsName);
                })
            );
            actions.Add(new FuncIntervalAction(() =>
                {
                    _featureHolder.AddChild(featureScene);
                    modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));
            // The icons change halfway through the overlay animation: with a duration of 1000 the
            // sequence waits 500, transforms, then waits another 500 before sending "default".
            actions.Add(new EmptyIntervalAction(showDuration / 2));
            actions.Add(ChangeIcons(drawId, list, multipliers));
            actions.Add(new EmptyIntervalAction(showDuration/2));
             actions.Add(new FuncIntervalAction(() =>
                {
                    modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
                })
            );

            // A fixed pause follows "default", before the scene is torn down.
            actions.Add(new EmptyIntervalAction(1500));
            
            
            actions.Add(new FuncIntervalAction(() =>
            {
                featureScene.Deinitialize();
                _featureHolder.RemoveAllChildren();
            }));
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Transforms every cell of the listed reels in parallel, labelling each with its value
        /// from multipliers and ending in the "default" state. A null or non-matching list yields a
        /// zero-length empty action instead of an empty ParallelAction.
        /// </summary>
        private AbstractAction ChangeIcons(int drawId, List<int> reels,
            Dictionary<int, MultiSceneIconValueDescription> multipliers)
        {
            var actions = new List<AbstractAction>();

            for (var reel = 0; reel < reelEngine.ReelConfig.ReelCount; reel++)
            {
                if (reels == null || 
                    !reels.Contains(reel))
                    continue;

                for (var line = 0; line < reelEngine.ReelConfig.LineCount; line++)
                {
                    var position = reelEngine.GetPosition(reel, line);
                    var description = multipliers[position];
                    actions.Add(TransformOneIconToAnother(position, drawId,
                        description.NumberValue.ToString(), null, null, null, "default"));
                }
            }
            
            return actions.Count == 0 ? new EmptyIntervalAction(0) : new ParallelAction(actions);
        }
    }
}
