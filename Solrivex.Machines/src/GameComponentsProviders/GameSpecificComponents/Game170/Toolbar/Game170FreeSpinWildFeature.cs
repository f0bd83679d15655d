/*
 * During free spins, wild symbols fly from the reels into a flag holder, and each one raises a
 * multiplier counter shown on the "multiplier_txt" node; later the counter is spent by flying
 * wilds back onto cells and turning those icons into multiplier wilds. InitCollectedWilds seeds
 * the counter from the response, CollectWilds adds to it, and FireWilds counts it down and then
 * resets it to zero. ChangeRequest edits the current response's ViewReels in place, swapping low
 * icons at fire cells for random low icons. Flat slot positions are split into a reel index
 * (position modulo reel count) and a row index (position divided by reel count).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Toolbar
{
    class Game170FreeSpinWildFeature
    {
        private const string INIT_COLLECT_GROUP = "StoredWildsCount";
        private const string COLLECT_GROUP = "WildPositions";
        private const string FIRE_GROUP = "PlacedWilds";

        private const int DELAY_BETWEEN_FIRE = 200;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly FlyActionHelper _flyActionHelper;
        private readonly Node _root;
        private readonly BitmapTextNode _multTextNode;
        private readonly Node _flagCollectHolder;
        private readonly Node _flyNode;
        private int _currentCollectedMult = 0;

        /// <summary>
        /// Maps a wild multiplier (1 to 5) to the drawable id of its wild icon; the lookups use the
        /// indexer, so a multiplier outside 1 to 5 throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<int, int> _wildIconsId = new Dictionary<int, int>()
        {
            {1,  2},
            {2, 13},
            {3, 14},
            {4, 15},
            {5, 16}
        };

        /// <summary>
        /// Drawable ids that IsLowIcon treats as low icons and that GetRandomLowIcon chooses from.
        /// </summary>
        private readonly int[] _lowIcons = new int[]{7,8,9,10};

        /// <summary>
        /// Seeded from the clock ticks and shared by every GetRandomLowIcon call.
        /// </summary>
        private readonly Random _random = new Random((int)DateTime.UtcNow.Ticks);

        public Game170FreeSpinWildFeature(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;

            _flyActionHelper = new FlyActionHelper(container);

            _root = container.GetService<ISlotGame>().GameNode;

            _multTextNode = _root.FindById<BitmapTextNode>("multiplier_txt");
            _flagCollectHolder = _root.FindById("flag_holder");
        }

        /// <summary>
        /// Sets the counter and text at once, when called, rather than when the returned empty
        /// action runs; a missing group gives 0, which shows as empty text.
        /// </summary>
        public AbstractAction InitCollectedWilds()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction();

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == INIT_COLLECT_GROUP);
            _currentCollectedMult = group?.CollectCount ?? 0;
            _multTextNode.Text = GetMultString(_currentCollectedMult);

            return new EmptyIntervalAction();
        }

        public AbstractAction CollectWilds()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction();

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == COLLECT_GROUP);

            // A missing group, a null position list or an empty one leaves the counter unchanged
            // and animates nothing.
            if ((group?.Positions?.Count ?? 0) < 1)
                return new EmptyIntervalAction();

            var actions = new List<AbstractAction>();

            var destination = GetCollectHolderPos();

            foreach (var position in group.Positions)
            {
                // A null position is treated as cell 0.
                var start = GetIconPosition(position ?? 0);

                var anim = CreateFlyAnim(start, destination, "anim");
                // The counter goes up while the actions are built, and each total is captured per
                // iteration, so each flight ends by showing its own total: starting at 2 with
                // three positions, the texts set are X3, X4 and X5.
                _currentCollectedMult++;
                var mult = _currentCollectedMult;
                var setText = new FuncIntervalAction(() => _multTextNode.Text = GetMultString(mult));

                actions.Add(new SequenceAction(anim, setText));
            }

            return new ParallelAction(actions);
        }

        public AbstractAction FireWilds()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction();

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == FIRE_GROUP);

            if ((group?.Positions2d?.Count ?? 0) < 1)
                return new EmptyIntervalAction();

            // Positions2d[0] holds the cell positions and Positions2d[1] holds the number of fires
            // for the matching cell, read by the same index i.
            var cellsCount = group.Positions2d[0].Count;

            var wildPositions = new List<int>();
            var doneFires = new Dictionary<int, int>();

            for (int i = 0; i < cellsCount; i++)
            {
                var position = group.Positions2d[0][i] ?? 0;

                // A null fire count counts as one fire.
                var firesCount = group.Positions2d[1][i] ?? 1;

                // Dictionary.Add throws ArgumentException if a position is listed twice.
                doneFires.Add(position, 0);
                // If the cell already shows the multiplier-1 wild, one fire is dropped and counted
                // as done: a count of 3 then gives fires X2 and X3, not X1, X2 and X3.
                if (CanSkipFirstWild(position))
                {
                    --firesCount;
                    doneFires[position] = 1;
                }
                
                for (int j = 1; j <= firesCount; j++)
                {
                    wildPositions.Add(position);
                }
            }

            var actions = new List<AbstractAction>();

            var destination = GetCollectHolderPos();

            var random = new Random();
            var remainingMult = wildPositions.Count;

            // Orders the fires by a random key; because doneFires is bumped in this loop, each
            // cell's own fires still climb X1, X2, X3 in order.
            foreach (var position in wildPositions.OrderBy(x => random.Next()))
            {
                var mult = ++doneFires[position];
                var start = GetIconPosition(position);

                var anim = CreateFlyAnim(destination, start, "anim_back");
                // The text counts down as fires leave: with 4 fires, the texts set are X3, X2, X1
                // and then empty for 0.
                --remainingMult;
                var collectedMult = remainingMult;
                var setText = new FuncIntervalAction(() => _multTextNode.Text = GetMultString(collectedMult));

                // Staggers the fires: the k-th fire (counting from 0) waits DELAY_BETWEEN_FIRE
                // times k before it starts.
                var delay = new EmptyIntervalAction(DELAY_BETWEEN_FIRE*actions.Count);
                var seq = new SequenceAction(delay, setText, anim, CreateWildForPosition(position, mult));

                actions.Add(seq);
            }

            // Reset now, at build time, so a later CollectWilds counts from zero; the final
            // clearing action has no delay of its own within the parallel group.
            _currentCollectedMult = 0;
            actions.Add(new FuncIntervalAction(() => _multTextNode.Text = GetMultString(0)));

            return new ParallelAction(actions);
        }

        private AbstractAction CreateWildForPosition(int position, int wildMult)
        {
            var entities = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);
            var index = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            foreach (var entity in entities)
            {
                // For multiplier 1, an entity that already shows the multiplier-1 wild is skipped;
                // only the first other entity at the cell is changed.
                if (wildMult == 1 && _wildIconsId[wildMult] == entity.Get<int>(index)) continue;
                return ChangeIconToWildForEntity(entity, wildMult);
            }

            // No entity (or, for multiplier 1, only entities already showing that wild) means no
            // change.
            return new EmptyIntervalAction();
        }

        private AbstractAction ChangeIconToWildForEntity(Entity entity, int wildMult)
        {
            // The icon swap waits until this action runs, which in FireWilds comes after the
            // flight into the cell.
            return new FuncIntervalAction(() =>
            {
                var id = _wildIconsId[wildMult];

                Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, id);
                Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, entity);
            });
        }

        private string GetMultString(int mult)
        {
            // Zero or a negative value shows empty text; otherwise, for example, 3 gives "X3".
            if (mult < 1) return "";

            return "X" + mult;
        }

        private Vector2D GetIconPosition(int slotPosition)
        {
            // With 5 reels, position 12 gives reel 2 and row 2, which is the node
            // "icon_holder_2_2".
            var reelId = (int)(slotPosition % _reelsEngine.ReelConfig.ReelCount);
            var iconId = (int)(slotPosition / _reelsEngine.ReelConfig.ReelCount);

            var node = _root.FindById($"icon_holder_{reelId}_{iconId}");

            // A missing holder node gives the default vector, so the flight starts or ends at the
            // root's origin.
            if (node == null) return default;

            // Recomputes the world transforms of the node and the root first, so the offset
            // between them reflects their current transforms.
            node.TransformModel.CalculateWorldParams(node.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);
            return node.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        private Vector2D GetCollectHolderPos()
        {
            var dest = _flagCollectHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
            // When the holder has a parent, the FlyActionHelper's moving-scene position replaces
            // the plain world offset.
            if (_flagCollectHolder.Parent != null) dest = _flyActionHelper.GetDestinationMovingScenePosition(_flagCollectHolder);
            return dest;
        }
        
        private AbstractAction CreateFlyAnim(Vector2D start, Vector2D destination, string animName)
        {
            // The scene is loaded when the action is built, but it is attached to _root only when
            // initAction runs.
            var createdNode = _flyActionHelper.LoadSceneToSlot("feature.scene", false, 100000);
            // The flight lasts as long as the named state's enter action; if that action is not an
            // interval action, the duration is 0.
            var duration = (createdNode.StateMachine.FindStateById(animName).EnterAction as AbstractIntervalAction)?.Duration ?? 0;

            var initAction = new FuncIntervalAction(() =>
            {
                _root.AddChild(createdNode);
                createdNode.Visible = true;
                createdNode.Hidden = false;
                createdNode.TransformModel.Position = start;
                createdNode.StateMachine.SwitchToState(animName);
            });

            var flyAction = _flyActionHelper.FlyAnimation(createdNode, start, destination, duration);

            var removeAction = _flyActionHelper.RemoveCreatedSceneFromSlotAction(createdNode);

            return new SequenceAction(initAction, flyAction, removeAction);
        }
        
        public void ChangeRequest()
        {
            var spin = _gameStateMachine.CurrentResponse;
            var group = spin?.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == FIRE_GROUP);
            // Returns without change if there is no response, no fire group or no 2D positions.
            if (group?.Positions2d == null || group.Positions2d.Count < 1) return;

            var cellsCount = group.Positions2d[0].Count;

            for (int i = 0; i < cellsCount; i++)
            {
                var position = group.Positions2d[0][i] ?? 0;
                var reelId = (int)(position % _reelsEngine.ReelConfig.ReelCount);
                var iconId = (int)(position / _reelsEngine.ReelConfig.ReelCount);
                // Only low icons are replaced, and the random choice may pick the same low icon
                // again.
                if (IsLowIcon(spin.ViewReels[reelId][iconId]))
                    spin.ViewReels[reelId][iconId] = GetRandomLowIcon();
            }
        }

        public int GetRandomLowIcon()
        {
            var idx = _random.Next(_lowIcons.Length);
            return _lowIcons[idx];
        }

        public bool IsLowIcon(int drawableId)
        {
            return _lowIcons.Contains(drawableId);
        }

        private bool CanSkipFirstWild(int position)
        {
            var wildId = 1;

            // Checks only the first entity at the cell: true when that entity shows the
            // multiplier-1 wild id.
            var entities = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);
            var index = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            foreach (var entity in entities)
            {
                return _wildIconsId[wildId] == entity.Get<int>(index);
            }

            return false;
        }
    }
}
