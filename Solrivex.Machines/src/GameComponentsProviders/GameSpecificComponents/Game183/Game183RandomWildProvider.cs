/*
 * Builds the random-wild animation as timed actions. Each activator symbol is processed in turn.
 * The activator knocks, then for every target position an effect flies from the activator to that
 * cell. A temporary entity with icon id 18 is created hidden, shown with its "show" animation, and
 * then unregistered. Before it goes, the stopped entity under it receives drawable index 18. A
 * position's sequence starts 300 after the previous one's. The activator switches to "show_text"
 * after 300 per position, and the next activator starts only when all of the current one's
 * sequences have finished.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    using Solrivex.Machines.Slots.ReelsEngine;
    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using System;
    using System.Collections.Generic;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using reelengine.pcl;
    using Pulse.Scene;
    using System.Linq;
    using Pulse.Entities;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
    using reelengine.pcl.src.GameComponentsProviders;

    public class Game183RandomWildProvider : FlyActionHelper
    {
        private Node _gameNode;

        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        /// <summary>
        /// Passed to CreateEntity for every temporary wild entity.
        /// </summary>
        private const string RandomWildMarker = "RandomWild";
        public Game183RandomWildProvider(ServiceContainer container) : base(container)
        {
            this._reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            this._reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            this._gameNode = container.GetService<ISlotGame>().GameNode;
            this._iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Flight paths are quadratic Bezier curves whose control point sits at half the slot
            // width on x and at 0 on y. For example, a slot width of 1200 gives a control point of
            // (600, 0).
            InterpolationFunction = (start, end, value) => Vector2D.SquaredBezieInterpolation(
                start,
                new Vector2D(this._reelsEngine.InternalConfig.SlotSize.X / 2, 0),
                end,
                value);
        }

        public AbstractAction BuildRandomWildAction(List<Game183RandomWildInfo> randomWildSymbols)
        {
            if (randomWildSymbols == null || !randomWildSymbols.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            foreach (var randomWildSymbol in randomWildSymbols)
            {
                // The index resets for each activator, so the 300 stagger restarts at 0.
                var index = 0;
                var seqActions = new List<AbstractAction>();
                var activatorEntity = _reelsEngine.GetReelStopedEntities(randomWildSymbol.ActivatorPosition).FirstOrDefault();

                actions.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("knock").Stop();
                    _reelsSoundModel.GetSoundInstance("knock").Play();
                    _reelsEngine.StartAnimation(activatorEntity, "knock");
                }));
                actions.Add(new EmptyIntervalAction(600));

                foreach (var position in randomWildSymbol.Positions)
                {
                    var seqActionsInner = new List<AbstractAction>();
                    // This delay staggers the positions: the first starts at 0, the second at 300
                    // and the third at 600.
                    seqActionsInner.Add(new EmptyIntervalAction(300 * index++));

                    int reelIndex = _reelsEngine.GetReelByPosition(position);
                    int lineIndex = _reelsEngine.GetLineByPosition(position);
                    // The stopped entity is captured at build time, and its DrawableIndex is
                    // changed only when the final step runs.
                    var oldEntity = _reelsEngine.GetReelStopedEntities(position).FirstOrDefault();

                    var entity = _reelsEngine.CreateEntity(
                        reelIndex,
                        lineIndex,
                        18,
                        _iconResourceProvider,
                        RandomWildMarker);

                    var offset = _reelsEngine.InternalConfig.ReelsOffset[reelIndex];

                    entity.AddComponent("Visible", false);
                    entity.AddComponent("Position", new Vector2D(
                        reelIndex * _reelsEngine.ReelConfig.SymbolSizeByReel[reelIndex].X + offset.X,
                        lineIndex * _reelsEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y + offset.Y));

                    var offset2 = this.GetIconCenterPossitionOffset() * -1;

                    var visitAction = this.CollectFromIconToIcon(
                        randomWildSymbol.ActivatorPosition,
                        position,
                        0,
                        false,
                        false,
                        "feature.scene",
                        "icon_txt",
                        "anim",
                        null,
                        true,
                        true,
                        0,
                        100000,
                        true,
                        true,
                        offset2,
                        offset2);

                    seqActionsInner.Add(visitAction.Item1);
                    // The entity is registered and revealed at the same moment the second part of
                    // the flight starts.
                    seqActionsInner.Add(new ParallelAction(
                        visitAction.Item2,
                        new SequenceAction(
                            new FuncIntervalAction(() => {
                                entity.Register();
                                _reelsSoundModel.GetSoundInstance("random_wild_show").Stop();
                                _reelsSoundModel.GetSoundInstance("random_wild_show").Play();
                                _reelsEngine.StartAnimation(entity, "show");
                                entity.AddComponent("Visible", true);
                                entity.AddComponent("NeedUpdate", true);
                            }))));
                    // The "show" duration is read when the action is built, so the following step
                    // waits for the full animation.
                    seqActionsInner.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "show")));
                    seqActionsInner.Add(new SequenceAction(
                        new FuncIntervalAction(() => {
                            // The stopped entity takes drawable index 18, the same value the
                            // temporary entity was created with, before the temporary entity is
                            // hidden and unregistered.
                            oldEntity.AddComponent("DrawableIndex", 18);
                            _reelsSoundModel.GetSoundInstance("random_wild_show").Stop();
                            _reelsEngine.StopAnimation(entity, "show");
                            entity.AddComponent("Visible", false);
                            entity.Unregister();
                        })));

                    seqActions.Add(new SequenceAction(seqActionsInner));
                }

                // This step runs in parallel with the position sequences and fires after 300 times
                // the position count. With 3 positions it fires at 900, after the last flight has
                // started but not necessarily after it has finished.
                seqActions.Add(new SequenceAction(
                    new EmptyIntervalAction(300 * randomWildSymbol.Positions.Count),
                    new FuncIntervalAction(() => {
                        _reelsSoundModel.GetSoundInstance("knock").Stop();
                        _reelsEngine.SwitchIconToState(activatorEntity, "show_text");
                    })));

                // Because this ParallelAction sits in the outer sequence, the next activator waits
                // for the longest of these branches.
                actions.Add(new ParallelAction(seqActions));
            }

            return new SequenceAction(actions);
        }
    }
}
