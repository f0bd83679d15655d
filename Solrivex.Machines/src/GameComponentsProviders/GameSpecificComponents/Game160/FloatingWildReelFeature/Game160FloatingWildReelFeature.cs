/*
 * Drives a floating wild reel overlay: a scene node placed over a reel column that shows either a
 * credit amount or a jackpot tier. A setup call (EnableWildReelFeature or
 * EnableWildReelFeatureOnScatterEnd) loads the node, chooses the starting column and stores the
 * prize. MoveWildReel builds a hop sequence that ends on the final column.
 * ShowWildReelOnAccelerate and the hide methods rewrite the stopped symbols in that column, and
 * DisableWildReelFeature discards the node and clears the final column. State passes between calls
 * through _wildReel, _randomPosition, _possibleReels, _finalPosition and the prize fields. Most
 * methods return actions whose bodies read that state only when they play.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;
using ReelEngine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Events;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.FloatingWildReelFeature
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game160FloatingWildReelFeature : IGame160FloatingWildReelFeature
    {
        private readonly ServiceContainer _container;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Pulse.Content.IHierarchicContentManager _wildReelContentManager;
        private readonly Random _rand = new Random();
        private readonly Node _root;
        private readonly ReelsEngine _reelEngine;
        private readonly IGameResourcesProvider _gameResourceProvider;

        /// <summary>
        /// Overlay node, loaded on demand. It is null until a setup call creates it and again after
        /// DisableWildReelFeature. Most action bodies dereference it when they play, so setup must
        /// have run first.
        /// </summary>
        private Node _wildReel;

        /// <summary>
        /// Column the overlay currently sits over; each hop in MoveWildReel starts from it.
        /// </summary>
        private int _randomPosition;
        /// <summary>
        /// Columns a random hop may land on. Setup fills it with columns 1–4 minus the current one.
        /// Each hop removes the chosen column and adds back the one left, so a random hop never
        /// lands where it starts. Column 0 is never a random target.
        /// </summary>
        private List<int> _possibleReels = new List<int>() { 1, 2, 3, 4 };
        /// <summary>
        /// -1 means no final column. ShowWildReelOnAccelerate and HideWildReelOnStop then leave the
        /// reel symbols untouched.
        /// </summary>
        private int _finalPosition = -1;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private double _currentMultiplier = 2.0;
        /// <summary>
        /// Only the exact value "Credit" selects the credit display; every other value is treated
        /// as a jackpot type.
        /// </summary>
        private string _currentType = "credits";

        /// <summary>
        /// For non-"Credit" types, the multiplier acts as a tier index into this map. A multiplier
        /// other than 0–4 has no entry, so the lookup throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<double, string> _jpMapping = new Dictionary<double, string>
        {
            {0, "mini"},
            {1, "minor"},
            {2, "major"},
            {3, "mega"},
            {4, "grand"}
        };

        /// <summary>
        /// The resources provider must be a GameResourcesProvider, because SlotNode and
        /// AnimIconsHolder are read through that type after an `as` cast.
        /// </summary>
        public Game160FloatingWildReelFeature(ServiceContainer container, IHierarchicContentManager wildReelContentManager)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _wildReelContentManager = wildReelContentManager;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
        }

        // moving random position reels before final position
        public AbstractAction MoveWildReel(int finalPosition)
        {
            // Random between 3 and 5 movements
            var movements = 2 + _rand.Next(3);
            // Next(3) gives 0–2, so movements is 2–4 and the loop runs movements + 1 times. For
            // movements = 3 that is three random hops plus a fourth hop onto finalPosition.
            var actionList = new List<AbstractAction>();

            // Positions and the pool are read and updated here, while the actions are built, not
            // when they play. The start column is therefore whatever the last executed setup or
            // earlier call left in _randomPosition.
            for (var i = 0; i <= movements; i++)
            {
                // Start from the current position
                var initialPosition = GetPosition(_randomPosition, 0);

                // Random a new final position
                var newPosition = _possibleReels[_rand.Next(_possibleReels.Count)];

                // Only the last hop is forced to finalPosition. It may equal the current column,
                // which gives a zero-length move.
                var last = i == movements;

                // Recorded for the later show and hide actions, which rewrite the symbols in this
                // column.
                _finalPosition = finalPosition;

                if (last)
                {
                    newPosition = finalPosition;
                }
                else
                {
                    // The chosen column leaves the pool, and the column being left is added back
                    // below. For example, at column 2 with pool {1,3,4}, picking 4 leaves {1,3}
                    // and then {1,3,2}.
                    _possibleReels.Remove(newPosition);
                }

                var finalRandomPosition = GetPosition(newPosition, 0);

                // Get previous position back to the list of possible reels for next movement
                _possibleReels.Add(_randomPosition);
                _randomPosition = newPosition;

                // TimeFunction is an ease-in-out curve. f = 0.25 gives 0.0625 / 0.625 = 0.1, f =
                // 0.5 gives 0.5 and f = 1 gives 1, so the overlay starts and ends slowly.
                var move = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 500,
                    StartValue = new Vector2D(initialPosition.X, initialPosition.Y),
                    EndValue = new Vector2D(finalRandomPosition.X, finalRandomPosition.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                    TimeFunction = f => f * f / (2 * (f * f - f) + 1)
                };

                // The handler writes to _wildReel while the move plays, so the node must still
                // exist then.
                move.ValueChange += pos => { _wildReel.TransformModel.Position = pos; };

                // The moving sound restarts only for a move longer than 0.1 on either axis, so a
                // final hop onto the same column stays silent. The null-conditional skips a
                // missing sound instance.
                if (Math.Abs(move.StartValue.X - move.EndValue.X) > 0.100 || Math.Abs(move.StartValue.Y - move.EndValue.Y) > 0.100)
                {
                    actionList.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("wild_moving")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("wild_moving")?.Play("");
                    }, true));
                }

                actionList.Add(move);
                actionList.Add(new EmptyIntervalAction(250));
            }

            // Full sequence: switch the overlay to its "large" state, wait 800, play every hop,
            // then switch back to "small".
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                _wildReel.StateMachine.SendEvent(new ParamEvent<string>("large"));
            }, true),
            new EmptyIntervalAction(800), new SequenceAction(actionList),
            new FuncIntervalAction(() =>
            {
                _wildReel.StateMachine.SendEvent(new ParamEvent<string>("small"));
            }, true));
        }

        public AbstractAction ShowWildReelOnAccelerate()
        {
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                // Shows wild reel
                _wildReel.StateMachine.SendEvent(new ParamEvent<string>("default"));
                _wildReel.Visible = true;

                var prizeWildNodes = _wildReel.FindAllById<Node>("prize_wild");
                var prizeWildTxt = _wildReel.FindAllById<BitmapTextNode>("icon_txt");

                // Refreshes the prize display from the stored type and multiplier, as setup does.
                // Here each prize node is first reset to "default" before its prize state is sent.
                if (_currentType == "Credit")
                {
                    foreach (var node in prizeWildNodes)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        node.StateMachine.SendEvent(new ParamEvent<string>("credits"));
                    }
                    foreach (var node in prizeWildTxt)
                    {
                        node.Text = NumberFormatter.FormatLongCoins1K(_currentMultiplier);
                    }
                }
                else
                {
                    foreach (var node in prizeWildNodes)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        node.StateMachine.SendEvent(new ParamEvent<string>(_jpMapping[_currentMultiplier]));
                    }
                }

                // For each row, the first stopped entity in the final column becomes symbol id 7.
                // When _finalPosition is -1, nothing is changed.
                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    if (_finalPosition != -1)
                    {
                        var entityWild = _reelEngine.GetReelStopedEntities(_finalPosition, line, true).FirstOrDefault();
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entityWild, 7);
                    }                
                }
            }, true));
        }

        public AbstractAction HideWildReelOnStop()
        {
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                // Hides the overlay and puts the prize onto the reel itself. Each row of the final
                // column becomes symbol id 12 with its icon attached, the formatted multiplier is
                // written to icon_txt, and prize_wild is sent to the matching "_red" state.
                _wildReel.Visible = false;

                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    if (_finalPosition != -1)
                    {
                        var entityWild = _reelEngine.GetReelStopedEntities(_finalPosition, line, true).FirstOrDefault();
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entityWild, 12);
                        Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entityWild);
                        Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), entityWild, NumberFormatter.FormatLongCoins1K(_currentMultiplier), null, "icon_txt");
                        var entityNode = entityWild.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        var prizeWildNode = entityNode.FindById("prize_wild");

                        if (_currentType == "Credit")
                        {
                            prizeWildNode.StateMachine.SendEvent(new ParamEvent<string>("credits_red"));
                        }
                        else
                        {
                            // Jackpot names get a "_red" suffix; for example, multiplier 2 gives
                            // "major_red".
                            prizeWildNode.StateMachine.SendEvent(new ParamEvent<string>(_jpMapping[_currentMultiplier] + "_red"));
                        }
                    }
                }
            }, true));
        }

        public AbstractAction HideWildReelOnStopScatter(int initialReel)
        {
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                // Same symbol rewrite as HideWildReelOnStop, but on initialReel instead of the
                // recorded final column, and without the -1 check. It also parks the overlay over
                // initialReel and makes that column current, so a later MoveWildReel starts there.
                _wildReel.Visible = false;

                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    _randomPosition = initialReel;
                    var randomPosition = GetPosition(initialReel, 0);
                    _wildReel.TransformModel.Position = new Vector2D(randomPosition.X, randomPosition.Y);
                    var entityWild = _reelEngine.GetReelStopedEntities(initialReel, line, true).FirstOrDefault();
                    Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entityWild, 12);
                    Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entityWild);
                    Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), entityWild, NumberFormatter.FormatLongCoins1K(_currentMultiplier), null, "icon_txt");
                    var entityNode = entityWild.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var prizeWildNode = entityNode.FindById("prize_wild");

                    if (_currentType == "Credit")
                    {
                        prizeWildNode.StateMachine.SendEvent(new ParamEvent<string>("credits_red"));
                    }
                    else
                    {
                        prizeWildNode.StateMachine.SendEvent(new ParamEvent<string>(_jpMapping[_currentMultiplier] + "_red"));
                    }
                }
            }, true));
        }

        public AbstractAction EnableWildReelFeature(bool recovery, double multiplier, string type)
        {
            // Setup for a normal spin runs inside the returned action, so none of this state
            // changes until the action plays.
            var actionList = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    // If wild node doesn't have an instance, create it
                    if (_wildReel == null)
                    {
                        // The node is loaded once and reused across rounds until
                        // DisableWildReelFeature discards it. It is attached under the parent of
                        // anim_icons_holder and drawn at order 900.
                        _wildReel = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_wildReelContentManager, "wild_reel.scene");
                        _wildReel.Initialize();
                        _container.GetService<ISlotGame>().GameNode.FindById("anim_icons_holder").Parent.AddChild(_wildReel);
                        _wildReel.DrawOrder = 900;
                    }

                    // The overlay always starts over column 2, so the pool holds the other three
                    // columns.
                    _randomPosition = 2;
                    _possibleReels = new List<int>() { 1, 3, 4 };
                    var randomPosition = GetPosition(2, 0);
                    _wildReel.TransformModel.Position = new Vector2D(randomPosition.X, randomPosition.Y);

                    _currentMultiplier = multiplier;
                    _currentType = type;
                    var prizeWildNodes = _wildReel.FindAllById<Node>("prize_wild");
                    var prizeWildTxt = _wildReel.FindAllById<BitmapTextNode>("icon_txt");

                    // The "Credit" type shows the multiplier as text; any other type shows the
                    // jackpot state that _jpMapping names.
                    if (_currentType == "Credit")
                    {
                        foreach (var node in prizeWildNodes)
                        {
                            node.StateMachine.SendEvent(new ParamEvent<string>("credits"));
                        }
                        foreach (var node in prizeWildTxt)
                        {
                            node.Text = NumberFormatter.FormatLongCoins1K(_currentMultiplier);
                        }
                    }
                    else
                    {
                        foreach (var node in prizeWildNodes)
                        {
                            node.StateMachine.SendEvent(new ParamEvent<string>(_jpMapping[_currentMultiplier]));
                        }
                    }
                }
            , true)};

            return new ParallelAction(actionList);
        }

        /// <summary>
        /// Immediate counterpart of the setup action, used at scatter end. It starts the overlay
        /// over initialReel and shows it at once in the "show_scatter" state. initialReel is
        /// removed from the pool only if present, so a value outside 1–4 leaves all four columns in
        /// it.
        /// </summary>
        public void EnableWildReelFeatureOnScatterEnd(double multiplier, string type, int initialReel)
        {
            // If wild node doesn't have an instance, create it
            if (_wildReel == null)
            {
                _wildReel = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_wildReelContentManager, "wild_reel.scene");
                _wildReel.Initialize();
                _container.GetService<ISlotGame>().GameNode.FindById("anim_icons_holder").Parent.AddChild(_wildReel);
                _wildReel.DrawOrder = 900;
            }

            _randomPosition = initialReel;

            _possibleReels = new List<int>() { 1, 2, 3, 4 };
            if(_possibleReels.Contains(initialReel))
                 _possibleReels.Remove(initialReel);
            
            var randomPosition = GetPosition(initialReel, 0);
            _wildReel.TransformModel.Position = new Vector2D(randomPosition.X, randomPosition.Y);

            _currentMultiplier = multiplier;
            _currentType = type;
            var prizeWildNodes = _wildReel.FindAllById<Node>("prize_wild");
            var prizeWildTxt = _wildReel.FindAllById<BitmapTextNode>("icon_txt");

            if (_currentType == "Credit")
            {
                foreach (var node in prizeWildNodes)
                {
                    node.StateMachine.SendEvent(new ParamEvent<string>("credits"));
                }

                foreach (var node in prizeWildTxt)
                {
                    node.Text = NumberFormatter.FormatLongCoins1K(_currentMultiplier);
                }
            }
            else
            {
                foreach (var node in prizeWildNodes)
                {
                    node.StateMachine.SendEvent(new ParamEvent<string>(_jpMapping[_currentMultiplier]));
                }
            }

            _wildReel.Visible = true;
            _wildReel.StateMachine.SendEvent(new ParamEvent<string>("show_scatter"));
        }

        public AbstractAction ShowWildReelWithAnimation()
        {
            // The wait length is read from the "show" state's enter action when this method is
            // called. So _wildReel must already exist, and that enter action must be an interval
            // action or the cast throws. The wait lets the show animation finish before the
            // sequence continues.
            var actionList = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    _wildReel.Visible = true;

                    // Restart wild reel animation
                    _wildReel.StateMachine.SendEvent(new ParamEvent<string>("show"));

                }, true),
                new EmptyIntervalAction(((AbstractIntervalAction)_wildReel.StateMachine.FindStateById("show").EnterAction).Duration)
            };

            return new SequenceAction(actionList);
        }

        // get real position based on reel and cell
        private Vector2D GetPosition(int reel, int line)
        {
            var position = _reelEngine.InternalConfig.ReelsOffset[reel];

            var result = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + position.X,
                                      _reelEngine.ReelConfig.SymbolSize.Y * line + position.Y) +
                                      _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

            return result;
        }

        // remove wild reel and reset final position
        public AbstractAction DisableWildReelFeature()
        {
            var actionList = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    // Removing and deinitializing the node makes the next setup reload the scene.
                    // Resetting _finalPosition to -1 makes later show and hide actions skip the
                    // symbol rewrite.
                    if (_wildReel != null)
                    {
                        _wildReel.Parent?.RemoveChild(_wildReel);
                        _wildReel.Deinitialize();
                        _wildReel = null;
                    }

                    _finalPosition = -1;

                }, true)
            };
            return new ParallelAction(actionList);
        }
    }
}
