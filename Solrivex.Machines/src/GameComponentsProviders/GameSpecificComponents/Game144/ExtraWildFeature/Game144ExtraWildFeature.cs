/*
 * Puts extra wild icons over the reels, or turns existing reel icons into them. Each method builds
 * actions for the caller to run rather than acting at once. ProcessFeatureResponse staggers one
 * add action per feature position; each add creates a hidden "ExtraWild" entity at its grid cell
 * and reveals it, with a sound, when the action runs. ChangeReelIconsToExtraWildIcons transforms
 * the icons in parallel and then removes all "ExtraWild" entities. Optional text for each position
 * comes from a second group of paired positions and values.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ExtraWildFeature
{
    public class Game144ExtraWildFeature : IconTransformProviderBase, IGame144ExtraWildFeature
    {
        readonly ServiceContainer _container;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IReelsStateProvider _reelsStateProvider;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IIconEnumerator _iconEnumerator;
        public Game144ExtraWildFeature(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelEngine = (MultiSceneReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
        }

        public AbstractAction ProcessFeatureResponse(SpecialSymbolGroup featureGroup, SpecialSymbolGroup textGroup, bool fastSpins)
        {
            if (featureGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            // The delay step is 300, halved to 150 for fast spins. Position i waits i steps, so
            // three positions start at 0, 300 and 600.
            int intervalTime = 300 / (fastSpins ? 2 : 1);
            for (int i = 0; i < featureGroup.Positions.Count; i++)
            {
                var actions2 = new List<AbstractAction>();
                // A missing position or symbol id becomes 0.
                int position = featureGroup.Positions[i].GetValueOrDefault();
                int iconId = featureGroup.SymbolId.GetValueOrDefault();
                actions2.Add(new EmptyIntervalAction(intervalTime * i));
                actions2.Add(AddExtraWildsOnReel(position, iconId, GetTextForPos(position, textGroup)));
                actions.Add(new SequenceAction(actions2));
            }
            if (actions.Count == 0) return new EmptyIntervalAction(0);
            // All the delayed adds run in parallel, so the staggering comes only from their
            // delays. A fixed wait of 800 follows them.
            return new SequenceAction(
                new ParallelAction(actions),
                new EmptyIntervalAction(800)
            );
        }

        /// <summary>
        /// Row 0 of Positions2d holds the positions and row 1 holds the values at the same indices.
        /// For example, rows [3,7] and [2,5] with pos 7 give "5". The result is empty when there is
        /// no group, no 2D data, or pos is not listed.
        /// </summary>
        private string GetTextForPos(int pos, SpecialSymbolGroup multiplier)
        {
            if (multiplier == null || multiplier.Positions2d == null) return string.Empty;
            int index = multiplier.Positions2d[0].IndexOf(pos);
            if (index == -1) return string.Empty;
            return multiplier.Positions2d[1][index].GetValueOrDefault().ToString();
        }


        public AbstractAction AddExtraWildsOnReel(int pos, int wildId, string text = null)
        {
            var actions = new List<AbstractAction>();
            int reel = _reelEngine.GetReelByPosition(pos);
            int line = _reelEngine.GetLineByPosition(pos);
            var entity = _reelEngine.CreateEntity(reel, line, wildId,_iconResourceProvider, "ExtraWild");
            var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
            entity.AddComponent("Position",
                        new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + offset.X,
                                      _reelEngine.ReelConfig.SymbolSize.Y * line + offset.Y));
            // The entity is created hidden and unregistered, and becomes live only when the
            // returned action runs.
            entity.AddComponent("Visible", false);
            actions.Add(new FuncIntervalAction(() =>
            {
                entity.Register();
                entity.AddComponent("Visible", true);
                ProcessEntitiesWithIconFromPool(wildId, entity, "show", text);
                // Stopping the sound before playing it restarts the sound when several wilds
                // appear close together.
                _reelsSoundModel.GetSoundInstance("show_wilds").Stop();
                _reelsSoundModel.GetSoundInstance("show_wilds").Play();
            }));

            return new SequenceAction(actions);
        }

        public AbstractAction RemoveFreezedIcons()
        {
            // This removes every entity under the "ExtraWild" filter, including any entities added
            // by AddExtraWildsOnReel.
            return new FuncIntervalAction(() => { _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "ExtraWild"); });
        }

        public AbstractAction ChangeReelIconsToExtraWildIcons(SpecialSymbolGroup prizeGroup, SpecialSymbolGroup multipliers)
        {
            if (prizeGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            for (int i = 0; i < prizeGroup.Positions.Count; i++)
            {
                int position = prizeGroup.Positions[i].GetValueOrDefault();
                int iconId = prizeGroup.SymbolId.GetValueOrDefault();
                string text = GetTextForPos(position, multipliers);
                // Each position gets its own transform, and all of them run in parallel below.
                actions.Add(TransformOneIconToAnother(position, iconId, text));
            }

            if (actions.Count == 0) return new EmptyIntervalAction(0);

            // The removal runs after every parallel transform has completed.
            return new SequenceAction(
                new ParallelAction(actions),
                new LazyAction(RemoveFreezedIcons)
            );
        }

    }
}
