/*
 * Moves a floating wild reel overlay between reel columns while its multiplier text cycles, then
 * stamps the final multiplier onto the icons of the reel where it lands. EnableFeature must run
 * first: it loads the node and resets the start reel and the candidate reels. ShowAnimation then
 * shows the overlay and sets _isEnabled, and MoveStickyWild records the landing reel and
 * multiplier. ShowReelOnAccelerate and HideReelOnStop act on that reel only while the feature is
 * enabled. A separate ActionActivator runs the multiplier cycling alongside the move sequence, the
 * last move waits for that cycling to end, and DisableFeature detaches the node and clears the
 * landing reel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.FloatingWildReelFeature
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game144FloatingWildReelFeature : IGame144FloatingWildReelFeature
    {
        private readonly ServiceContainer _container;
        private readonly Node _root;
        /// <summary>
        /// Loaded by EnableFeature; null before that.
        /// </summary>
        private Node _wildReel;
        private readonly Random _rand = new Random();
        /// <summary>
        /// The reel the overlay currently sits over. It is 2 after EnableFeature and is advanced by
        /// each planned move.
        /// </summary>
        private int _randomPosition;
        /// <summary>
        /// The reels the overlay may move to next; the current reel is kept out of this list while
        /// moves are planned.
        /// </summary>
        private List<int> _possibleReels = new List<int> {1, 3, 4};
        private readonly ReelsEngine _reelEngine;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly Vector2D _scale;
        /// <summary>
        /// Runs the multiplier cycling outside the sequences this class returns, and its Started
        /// flag is polled by WaitTillMultiplierStopChange.
        /// </summary>
        private readonly ActionActivator _actionActivator;
        private List<int> _multipliersList;
        /// <summary>
        /// The last multiplier shown, so that GetUniqueMultiplier never picks the same value twice
        /// in a row.
        /// </summary>
        private int _previousMultipliers;
        /// <summary>
        /// -1 means no landing reel, in which case ShowReelOnAccelerate and HideReelOnStop change
        /// no icons.
        /// </summary>
        private int _finalPosition = -1;
        /// <summary>
        /// The value HideReelOnStop writes onto landed icons; it stays 2 until MoveStickyWild sets
        /// it.
        /// </summary>
        private int _currentMultiplier = 2;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IHierarchicContentManager _wildReelContentManager;
        /// <summary>
        /// False until ShowAnimation runs or EnableFeature runs in recovery mode.
        /// </summary>
        private bool _isEnabled = false;

        public Game144FloatingWildReelFeature(ServiceContainer container, IHierarchicContentManager wildReelContentManager)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _wildReelContentManager = wildReelContentManager;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            var gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _scale = gameResourceProvider.SlotNode.Children[0].TransformModel.Scale;
            var slotNode = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _root = slotNode.SlotNode;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            // One activator is reused by every DynamicChangeMultiplierValue call.
            _actionActivator = new ActionActivator(_root.Game);
        }

        /// <summary>
        /// Waits until the extended multiplier - chain to one another is stopped
        /// We had cases when chain is extended, so it was interrupted.
        /// therefore we need to wait till the action is not finished and then can start doing something else
        /// </summary>
        private AbstractAction WaitTillMultiplierStopChange()
        {
            return new ReelEngine.Actions.ConditionAction(() => _actionActivator == null || !_actionActivator.Started);
        }

        /// <summary>
        /// Builds and starts a run of random multiplier changes, each followed by a pause of one
        /// "duration" state length (800 if absent). countOfMoves is scaled by 1000, the length of
        /// one glide plus its pause in MoveStickyWild, and the count keeps half a step of slack.
        /// With 4 moves and a duration of 800, 4000 / 800 − 0.5 = 4.5, floored to 4 changes. The
        /// default of -1 gives a negative count and no changes.
        /// </summary>
        private void DynamicChangeMultiplierValue(int countOfMoves = -1)
        {
            var actions = new List<AbstractAction>();
            var stateLayerForDuration = _wildReel.FindById("duration")?.StateMachine?.FindStateById("duration");

            var classicTimeToChangeIcon = stateLayerForDuration?.EnterAction as AbstractIntervalAction;
            var movingDuration = classicTimeToChangeIcon?.Duration ?? 800;
           
            var countOfActions = (int) Math.Floor((countOfMoves * 1000d) / movingDuration - 0.5d);
            for (var indexOfAction = 0; indexOfAction < countOfActions; indexOfAction++)
            {
                var uniqueMultiplier = GetUniqueMultiplier();
                actions.Add(ChangeMultiplierValue(_wildReel, uniqueMultiplier));
                actions.Add(new EmptyIntervalAction(movingDuration));
            }

            // The cycling runs alongside the caller's sequence, and this method returns as soon as
            // it has started.
            _actionActivator.Action = new SequenceAction(actions);
            _actionActivator.Start();
        }

        /// <summary>
        /// Draws random entries from _multipliersList until one differs from the previous value,
        /// then records it. The list needs at least one value other than _previousMultipliers for
        /// the loop to end.
        /// </summary>
        private int GetUniqueMultiplier()
        {
            var next = _previousMultipliers;
            while (next == _previousMultipliers)
            {
                next = _multipliersList[_rand.Next(0, _multipliersList.Count)];
            }
            
            _previousMultipliers = next;
            
            return _previousMultipliers;
        }

        /// <summary>
        /// Swaps the text in two phases. It first writes the value into "new_icon_txt" and plays
        /// "anim_text" on every "text_anim" node. After that state's enter duration (100 if absent,
        /// read from the first node), it writes the value into "icon_txt" and returns the nodes to
        /// "regular". The node lookups and the duration are taken when the action is built.
        /// </summary>
        private AbstractAction ChangeMultiplierValue(Node wildReel, int multiplier)
        {
            var texts = wildReel.FindAllById<BitmapTextNode>("icon_txt");
            var newText = wildReel.FindAllById<BitmapTextNode>("new_icon_txt");
            var animations = wildReel.FindAllById<Node>("text_anim");

            var firstOrDefault = animations.FirstOrDefault();
            var stateLayerForDuration = firstOrDefault?.StateMachine?.FindStateById("anim_text");

            var interval = stateLayerForDuration?.EnterAction as AbstractIntervalAction;
            
            var timeToChangeIcon = interval?.Duration ?? 100;

            return new SequenceAction(new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                    {
                        foreach (var engTextControl in newText)
                        {
                            engTextControl.Text = multiplier.ToString();
                        }

                        foreach (var animation in animations)
                        {
                            animation.StateMachine.SendEvent(new ParamEvent<string>("anim_text"));
                        }
                    }
                ),
                new EmptyIntervalAction(timeToChangeIcon),
                new FuncIntervalAction(() =>
                {
                    foreach (var engTextControl in texts)
                    {
                        engTextControl.Text = multiplier.ToString();
                    }
                    
                    foreach (var animation in animations)
                    {
                        animation.StateMachine.SendEvent(new ParamEvent<string>("regular"));
                    }
                })
            });
        }

        /// <summary>
        /// Plans moveCountActions + 1 moves, 4 to 6 in all, each a 500 glide and a 500 pause,
        /// ending on finalPosition. Intermediate targets come from _possibleReels: each pick is
        /// removed and the reel being left is put back, so no intermediate move targets the current
        /// reel. From EnableFeature's state (at reel 2 with {1, 3, 4}), picking 3 leaves {1, 4},
        /// then adding 2 gives {1, 4, 2}. Because the plan is built up front, _randomPosition
        /// already holds the landing reel when this returns.
        /// </summary>
        public AbstractAction MoveStickyWild(int finalPosition, int multiplier)
        {
            _currentMultiplier = multiplier;
            var moveCountActions = 3 + _rand.Next(3);
            var moveActions = new List<AbstractAction>();
            for (var i = 0; i <= moveCountActions; i++)
            {
                var gamePosition = GetPosition(_randomPosition, 0);
                var randomIndex = _possibleReels[_rand.Next(_possibleReels.Count)];

                var isLast = i == moveCountActions;
                _finalPosition = finalPosition;
                if (isLast)
                {
                    // The last move ignores the list and goes to finalPosition, which may be the
                    // current reel.
                    randomIndex = finalPosition;
                }
                else
                    _possibleReels.Remove(randomIndex);
                var newPosition = GetPosition(randomIndex, 0);

                _possibleReels.Add(_randomPosition);
                _randomPosition = randomIndex;

                if (isLast)
                {
                    // Before the last move the cycling must finish, and only then is the final
                    // multiplier shown, so no late random change overwrites the landing value.
                    moveActions.Add(WaitTillMultiplierStopChange());
                    moveActions.Add(ChangeMultiplierValue(_wildReel, multiplier));
                }
                
                // Reel coordinates are scaled and offset by the slot node's first child so the
                // overlay lines up with the reels. The time curve f²/(2(f²−f)+1) maps 0 to 0, 0.5
                // to 0.5 and 1 to 1, giving a symmetric ease-in and ease-out.
                var moveAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = new Vector2D(
                        gamePosition.X * _root.Children[0].TransformModel.Scale.X + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.X,
                        gamePosition.Y * _root.Children[0].TransformModel.Scale.Y + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.Y
                    ),
                    EndValue = new Vector2D(
                        newPosition.X * _root.Children[0].TransformModel.Scale.X + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.X,
                        newPosition.Y * _root.Children[0].TransformModel.Scale.Y + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.Y
                    ),

                    InterpolateFunction = Vector2D.LinearInterpolation,

                    // Special function for moving animation for smooth move animation
                    TimeFunction = f => (f * f) / (2.0f * (f * f - f) + 1.0f)
                };

                // Each interpolated value is pushed straight onto the overlay node.
                moveAction.ValueChange += (pos) =>
                {
                    _wildReel.TransformModel.Position = pos;
                };

                // The sound restarts only for real moves, so a last move onto the reel the overlay
                // already occupies is silent.
                if (Math.Abs(moveAction.StartValue.X - moveAction.EndValue.X) > 0.1 || Math.Abs(moveAction.StartValue.Y - moveAction.EndValue.Y) > 0.1)
                {
                    moveActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("wild_moving")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("wild_moving")?.Play("");
                    }));
                }
                
                moveActions.Add(moveAction);
                moveActions.Add(new EmptyIntervalAction(500));
            }

            // Overall order: enlarge the overlay, wait 800, start cycling with the planned move
            // count, run the moves, then shrink the overlay.
            return new SequenceAction(new List<AbstractAction>
            {
                new FuncIntervalAction(() => { _wildReel.StateMachine.SendEvent(new ParamEvent<string>("large")); }),
                new EmptyIntervalAction(800),
                new FuncIntervalAction(() => { DynamicChangeMultiplierValue(moveCountActions); }),
                new SequenceAction(moveActions),
                new FuncIntervalAction(() =>
                {
                    _wildReel.StateMachine.SendEvent(new ParamEvent<string>("small"));
                })
            });
        }

        /// <summary>
        /// Does nothing unless enabled. Otherwise it resets the overlay to "default", shows it, and
        /// for a known landing reel replaces each stopped entity on that reel with id 7.
        /// </summary>
        public AbstractAction ShowReelOnAccelerate()
        {
            return new SequenceAction(new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    if(!_isEnabled)
                        return;
                    _wildReel.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _wildReel.Visible = true;
                    for (int lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
                    {
                        if(_finalPosition == -1)
                            continue;
                        var entity = _reelEngine.GetReelStopedEntities(_finalPosition, lineIndex, true).FirstOrDefault();
                        Game141.Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 7);
                    }
                })
            });
        }

        /// <summary>
        /// Does nothing unless enabled. Otherwise it hides the overlay and, for a known landing
        /// reel, turns each stopped entity into id 28, attaches its icon and writes
        /// _currentMultiplier into its "icon_txt" text.
        /// </summary>
        public AbstractAction HideReelOnStop()
        {
            return new SequenceAction(new List<AbstractAction>
            { 
                new FuncIntervalAction(() =>
                {
                    if(!_isEnabled)
                        return;
                    _wildReel.Visible = false;
                    for (int lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
                    {
                        if (_finalPosition == -1)
                            continue;
                        var entity = _reelEngine.GetReelStopedEntities(_finalPosition, lineIndex, true).FirstOrDefault();
                        Game141.Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 28);
                        Game141.Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                        Game141.Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity, _currentMultiplier.ToString(), null,"icon_txt");

                    }
                })
            });
        }

        /// <summary>
        /// The node is loaded immediately, but initialising, attaching and placing it happen in the
        /// returned action. Each run resets the start reel to 2 and the list to {1, 3, 4}, then
        /// picks a random starting multiplier and records it as previous. Outside recovery the
        /// overlay is sent to "fast_hide" and stays disabled until ShowAnimation; in recovery it is
        /// enabled at once.
        /// </summary>
        public AbstractAction EnableFeature(bool recovery, List<int> multipliers)
        {
            _multipliersList = multipliers;
            _wildReel = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_wildReelContentManager, "wild_reel.scene");
            
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    _wildReel.Initialize();
                    _container.GetService<ISlotGame>().GameNode.AddChild(_wildReel);
                    
                    _wildReel.DrawOrder = 900;
                    _randomPosition = 2;
                    _possibleReels = new List<int> {1, 3, 4};
                    var firstPosition = GetPosition(2, 0);
            
                    _wildReel.TransformModel.Position = new Vector2D(
                        firstPosition.X * _root.Children[0].TransformModel.Scale.X + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.X,
                        firstPosition.Y * _root.Children[0].TransformModel.Scale.Y + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.Y
                    );
            
                    var texts = _wildReel.FindAllById<BitmapTextNode>("icon_txt");
                    var index = _multipliersList[_rand.Next(0, _multipliersList.Count)];
                    _previousMultipliers = index;
                    foreach (var engTextControl in texts)
                    {
                        engTextControl.Text = index.ToString();
                    }
                    
                    
                    if (!recovery)
                    {
                        _wildReel.StateMachine.SendEvent(new ParamEvent<string>("fast_hide"));
                    }
                    else
                    {
                        _isEnabled = true;
                    }
                })
            };
                           
            return new ParallelAction(actions);
        }
        /// <summary>
        /// Reads the "show" state's duration while building the sequence, so EnableFeature must
        /// already have loaded _wildReel. That state's enter action must be an interval action for
        /// the cast to succeed.
        /// </summary>
        public AbstractAction ShowAnimation()
        { 
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    _isEnabled = true;
                    _wildReel.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }),
                new EmptyIntervalAction(((AbstractIntervalAction) _wildReel.StateMachine.FindStateById("show").EnterAction).Duration)
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Gives a cell's origin in the overlay's space. With a SymbolSize.X of 200, reel 2 and an
        /// offset X of 10, X = 200 × 2 + 10 = 410, plus the AnimIconsHolder position.
        /// </summary>
        private Vector2D GetPosition(int reel, int line)
        {
            var reelOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
            return new Vector2D(
                       _reelEngine.ReelConfig.SymbolSize.X * reel + reelOffset.X,
                       _reelEngine.ReelConfig.SymbolSize.Y * line + reelOffset.Y
                   ) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
        }

        /// <summary>
        /// The null check lets this run before any EnableFeature. Resetting _finalPosition to -1
        /// keeps later show and hide calls from changing icons.
        /// </summary>
        public AbstractAction DisableFeature()
        {
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    if (_wildReel != null)
                    {
                        _wildReel.Parent?.RemoveChild(_wildReel);
                        _wildReel.Deinitialize();
                    }
                    _isEnabled = false;
                    _finalPosition = -1;
                })
            };

            return new ParallelAction(actions);
        }
    }
}
