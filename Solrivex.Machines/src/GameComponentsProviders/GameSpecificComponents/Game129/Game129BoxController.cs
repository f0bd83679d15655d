/*
 * Draws highlight boxes over the scatter zones in the current server response, and clears them
 * again later. On entering the Stop state, ShowBoxes builds the action that attaches a border
 * scene and a background scene to the sand node of each zone's smallest position. It then animates
 * qualifying icons alongside a flash and writes collect counts into the zone's win texts one cell
 * at a time. After the begin-free-spins popup and a pause, RemoveAllBoxes resets the sand cells,
 * disposes the attached scenes and resets the flash. Flat positions are decoded as column = p %
 * ReelCount and row = p / ReelCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game129
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game129BoxController : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly ServiceContainer _container;
        protected readonly IIconsNodeProvider _iconNodeProvider;

        private Node _gameNode;
        private Node _root;

        public Game129BoxController(ServiceContainer container)
            : base(container)
        {
            _container = container;

            var providerGameNode = Container.GetService<ISlotGame>().GameNode;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();

            _gameNode = container.GetService<ISlotGame>().GameNode;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;

            // ShowBoxes is passed as a method group and placed ahead of the existing enter action,
            // so the box sequence plays before the state's original behaviour.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(ShowBoxes), _gameStateMachine.Stop.EnterAction);
            // Removal is appended after the popup's own enter action, and a 1500 ms wait comes
            // between them.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new EmptyIntervalAction(1500), new LazyAction(() => new FuncIntervalAction(() => RemoveAllBoxes(), true)));
        }

        /// <summary>
        /// Returns false when there is no response or no special symbol groups, and true only if
        /// some group's Type is exactly "ScatterZones".
        /// </summary>
        public bool IsBoxingFeatureActive => CurrentResponse?.SpecialSymbolGroups != null && CurrentResponse.SpecialSymbolGroups.Any(s => !string.IsNullOrEmpty(s.Type) && s.Type == "ScatterZones");

        /// <summary>
        /// Resets every view cell's sand node to "sand_default" and empties its win texts. It then
        /// disposes the "borders" and "sands" scenes that ShowBoxes attached to each zone's anchor
        /// cell, and finally sends the flash node back to "default".
        /// </summary>
        private void RemoveAllBoxes()
        {
            for (var i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
            {
                for (var j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); j++)
                {
                    // i walks the view reels (columns) and j the rows in each reel, so every
                    // visible cell is expected to have a matching "sand_i_j" node.
                    var sandNode = _root.FindById("sand_" + i + "_" + j);

                    var texts = sandNode.FindAllById<BitmapTextNode>("win");
                    if (texts != null && texts.Any())
                    {
                        foreach (var text in texts)
                        {
                            text.Text = "";
                        }
                    }

                    sandNode.StateMachine.SendEvent(new ParamEvent<string>("sand_default" ));
                }
            }

            // Zones are looked up again because their scenes hang only under the anchor cell, not
            // under every cell the zone covers.
            var scatterZones = GetSpecialSymbolsByMarker(CurrentResponse,"ScatterZones")?.ToList();
            if (scatterZones == null || !scatterZones.Any()) return;


            foreach (var scatterZone in scatterZones)
            {
                if (scatterZone.Positions == null) continue;

                var rootNode = _root;
                // The anchor cell is the same one ShowBoxes used. With ReelCount 5 and positions
                // {7, 8, 12, 13}, the minimum 7 gives column 2 and row 1, so the node is
                // "sand_2_1".
                var bgNode = rootNode.FindById("sand_" + scatterZone.Positions.Min() % _reelEngine.ReelConfig.ReelCount  + "_" + scatterZone.Positions.Min() / _reelEngine.ReelConfig.ReelCount);


                // Both child lists are gathered before anything is removed, so the removal loops
                // do not enumerate a collection that is changing.
                var borders = bgNode.FindAllById<Node>("borders");
                var sands = bgNode.FindAllById<Node>("sands");

                foreach (var position in scatterZone.Positions)
                {
                    var reelID = (int)(position % _reelEngine.ReelConfig.ReelCount);
                    var positionID = (int)(position / _reelEngine.ReelConfig.ReelCount);
                    var positionNode = _root.FindById("sand_" + reelID + "_" + positionID);

                    positionNode.StateMachine.SendEvent(new ParamEvent<string>("sand_default"));

                    foreach (var drawn in sands)
                    {
                        bgNode.RemoveChild(drawn, ComponentRemoveMode.Dispose);
                    }

                    foreach (var fsWin in borders)
                    {
                        bgNode.RemoveChild(fsWin, ComponentRemoveMode.Dispose);
                    }
                }
            }

            var flash = _root.FindById("flash");
            flash.StateMachine.SendEvent(new ParamEvent<string>("default" ));
        }

        /// <summary>
        /// Returns a zero-length action when the response has no scatter zones. When zones are
        /// listed but IsBoxingFeatureActive is false, it clears all boxes at once instead.
        /// Otherwise it returns one sequence: border reveals, then icon animations in parallel with
        /// the flash, then win texts.
        /// </summary>
        private AbstractAction ShowBoxes()
        {
            var scatterZones = GetSpecialSymbolsByMarker(CurrentResponse,"ScatterZones")?.ToList();
            if (scatterZones == null || !scatterZones.Any()) return new EmptyIntervalAction(0);
            var result = new List<AbstractAction> { new EmptyIntervalAction(0) };
            
            if (!IsBoxingFeatureActive)
            {
                RemoveAllBoxes();
                return new EmptyIntervalAction(0);
            }

            var boxActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
            var anims = new List<AbstractAction> { new EmptyIntervalAction(0) };
            var texts = new List<AbstractAction> { new EmptyIntervalAction(0) };

            foreach (var scatterZone in scatterZones)
            {
                if (scatterZone.Positions == null)
                {
                    result.Add(new EmptyIntervalAction(0));
                    continue;
                }

                var scatterSymbolWins = GetSpecialSymbolsByMarker(CurrentResponse,"SymbolWin")?.ToList();

                // The zone's span in rows and columns comes from its smallest and largest flat
                // positions. For {7, 8, 12, 13} with ReelCount 5, rows 1..2 give a height of 2 and
                // columns 2..3 give a width of 2.
                var heigth = scatterZone.Positions.Max() / _reelEngine.ReelConfig.ReelCount -
                          scatterZone.Positions.Min() / _reelEngine.ReelConfig.ReelCount + 1;
                var width = scatterZone.Positions.Max() % _reelEngine.ReelConfig.ReelCount - scatterZone.Positions.Min() % _reelEngine.ReelConfig.ReelCount + 1;


                var _containerLayer = _container.GetService<ISlotContentManagerProvider>();
                var bordersScene = _containerLayer.GetSlotContentManager().Load<Node>("border.scene");
                bordersScene.Id = "borders";

                var rootNode = _root;
                var bgNode = rootNode.FindById("sand_" + scatterZone.Positions.Min() % _reelEngine.ReelConfig.ReelCount  + "_" + scatterZone.Positions.Min() / _reelEngine.ReelConfig.ReelCount);

                bgNode.AddChild(bordersScene);

                var bg = _containerLayer.GetSlotContentManager().Load<Node>("boxing_bg.scene");
                bg.Id = "sands";
                // Keeps the border drawn above the background scene.
                bordersScene.DrawOrder = bg.DrawOrder + 1;

                var sand = _root;
                var sandNode = sand.FindById("sand_" + scatterZone.Positions.Min() % _reelEngine.ReelConfig.ReelCount  + "_" + scatterZone.Positions.Min() / _reelEngine.ReelConfig.ReelCount);

                sandNode.AddChild(bg);

                // The background switches to its size state (for example "1_1" for a 2×2 zone) as
                // soon as it is added. The border gets the same state only when its step runs in
                // the sequence.
                bg.StateMachine.SendEvent(new ParamEvent<string>((heigth - 1) +"_"+ (width - 1)));


                // Each zone's border reveal is followed by 500 ms, so borders appear one zone
                // after another.
                boxActions.Add(new SequenceAction(new FuncIntervalAction(()=>
                {
                    bordersScene.StateMachine.SendEvent(new ParamEvent<string>((heigth - 1) +"_"+ (width - 1)));
                },true),new EmptyIntervalAction(500)));

                // Tracks which reels already have an animation queued, so each reel animates at
                // most one icon per zone.
                var drawnReels = new List<int>();
                foreach (var position in scatterZone.Positions)
                {
                    var reelID = (int)(position % _reelEngine.ReelConfig.ReelCount);
                    var positionID = (int)(position / _reelEngine.ReelConfig.ReelCount);
                    var stopedEntity = _reelEngine.GetReelStopedEntities(reelID, positionID, true).FirstOrDefault();
                    if (!drawnReels.Contains(reelID))
                    {
                        // An icon qualifies only when the stopped entity's DrawableIndex is 100,
                        // 101 or 102. A reel is marked as drawn only when such an icon is found.
                        if (!(stopedEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 100 && stopedEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 101) || stopedEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 102)
                        {
                            drawnReels.Add(reelID);
                            var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position.GetValueOrDefault()).FirstOrDefault();
                            // The animation's own duration is used as the wait, so
                            // StopAnimOnEntity runs once the "anim" clip has finished.
                            var anomator = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim");
                            anims.Add(new SequenceAction(new FuncIntervalAction(() => { _reelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "anim", false); }, true), new EmptyIntervalAction(anomator), new FuncIntervalAction(() => {  _reelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "anim", false); }, true)));
                        }
                    }

                    var sandNodePos = reelID +
                             "_" +
                             positionID;
                    var sandNode1 = _root.FindById("sand_" + sandNodePos);


                    // The count comes from the first SymbolWin group whose first position equals
                    // this cell. A missing CollectCount becomes 0.
                    var fsCount = scatterSymbolWins.Where(g => g.Positions.FirstOrDefault() == position).ToList().FirstOrDefault().CollectCount.GetValueOrDefault();

                    var texts1 = sandNode1.FindAllById<BitmapTextNode>("win");

                    // Each cell's text step takes 1000 ms. All cells across all zones therefore
                    // show their counts one after another, in zone and position order.
                    texts.Add(new SequenceAction(new FuncIntervalAction(() =>
                    {
                        if (texts1 != null && texts1.Any())
                        {
                            foreach (var text in texts1)
                            {
                                text.Text = fsCount.ToString();
                            }
                        }

                        sandNode1.StateMachine.SendEvent(new ParamEvent<string>("win"));

                    }, true), new EmptyIntervalAction(1000)));

                }
            }

            var flashNode = _root.FindById("flash");
            // The wait after the flash is read from the duration of the "show" state's enter
            // action, so the following text phase starts when the flash ends.
            var animDuration = (flashNode.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration;
            // Borders reveal in sequence first. Next, all icon animations run in parallel with the
            // flash. The per-cell win texts come last.
            result.Add(new SequenceAction(new SequenceAction(boxActions), new ParallelAction(new ParallelAction(anims), new SequenceAction(new FuncIntervalAction(() => { flashNode.StateMachine.SendEvent(new ParamEvent<string>("show")); }, true), new EmptyIntervalAction(animDuration))), new SequenceAction(texts)));

            return new SequenceAction(result);

        }
    }
}
