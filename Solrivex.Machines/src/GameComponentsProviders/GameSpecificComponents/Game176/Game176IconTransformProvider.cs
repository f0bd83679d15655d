/*
 * Builds reel actions that swap the symbol at a stopped reel position or write a number onto it.
 * Calls that take a position turn it into a reel and line through the reels engine. Batch methods
 * wrap one action per position in a ParallelAction. The constructor resolves the engine, the icon
 * resource provider and the "IconNode" component index once, and every action built later shares
 * them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    public class Game176IconTransformProvider
    {
        /// <summary>
        /// Obtained with an as-cast, so this is null when the registered IIconResourceProvider does
        /// not implement the multi-scene interface.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly Index _iconNodeIndex;
        private readonly MultiSceneReelsEngine _reelsEngine;

        public Game176IconTransformProvider(ServiceContainer container)
        {
            // The direct cast throws InvalidCastException if the game engine is not a
            // MultiSceneReelsEngine.
            _reelsEngine = (MultiSceneReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _iconNodeIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
        }

        public AbstractAction ReplaceIconAction(int reel, int line, int replaceId)
        {
            return new FuncIntervalAction(() =>
            {
                // The entity is looked up when the lambda runs, not when the action is built, so
                // it is whatever is stopped there at that moment; First throws
                // InvalidOperationException if nothing is stopped at that reel and line.
                var entity = _reelsEngine.GetStopedEntities(reel, line).First();
                Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, replaceId);
            });
        }

        public  AbstractAction ReplaceIconAction(int position, int replaceId)
        {
            return new LazyAction(() =>
            {
                // The LazyAction's lambda turns the flat position into a reel and line, then
                // returns the action built by the reel/line overload.
                var reel = _reelsEngine.GetReelByPosition(position);
                var line = _reelsEngine.GetLineByPosition(position);

                return ReplaceIconAction(reel, line, replaceId);
            });
        }

        public  AbstractAction UpdateValueAction(int position, double value)
        {
            return new FuncIntervalAction(() =>
            {
                var entity = _reelsEngine.GetReelStopedEntities(position).First();
                Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, value, position);
            });
        }

        public AbstractAction ReplacePositions(IList<int?> positions, int replaceWithId)
        {
            var list = new List<AbstractAction>();

            foreach (var position in positions)
            {
                // Null entries are skipped, so a list holding only nulls gives a ParallelAction
                // with no children.
                if (position != null)
                {
                    list.Add(ReplaceIconAction(position.Value, replaceWithId));
                }
            }

            return new ParallelAction(list);
        }

        public AbstractAction UpdateValues(IDictionary<int, double> positionsPrice)
        {
            var list = new List<AbstractAction>();
            
            // Each key makes one action that carries its own value; for example {3: 2.5, 7: 10}
            // yields two actions, writing 2.5 at position 3 and 10 at position 7.
            foreach (var position in positionsPrice.Keys)
            {
                list.Add(UpdateValueAction(position, positionsPrice[position]));
            }

            return new ParallelAction(list);
        }
    }
}
