/*
 * Builds and drives one zoomed anticipation scene per reel for Game155. The constructor loads a
 * hidden "zoom.scene" for each reel, fills its 20 holders with random icons, and registers a
 * movement system that starts inactive. Callers then use InitAction for a reel and line,
 * optionally SetFinalIcons, and then DeinitializeAction. Each returns an action sequence that
 * attaches the scene under the matching little_holder node, drives its show and unzoom states and
 * sounds, and detaches it again. IsAnticipationActive and _finalPos carry per-reel state between
 * those calls, and Dispose tears every scene down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ISlotGameEngineProvider = reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider;
using SlotSoundAction = Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    class Game155AnticipationFeatureController : FlyActionHelper, IDisposable
    {
        private readonly ServiceContainer _container;
        private readonly Node _gameNode;
        private readonly Game155AnticipationFeatureMovementSystem _movementSystem;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IHierarchicContentManager _zoomContentManager;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Game155Constants _gameFeatureConfig;
        private readonly IGameConfig _gameConfig;
        private readonly Dictionary<int, Node> _anticipationScenes;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// One public flag per reel, indexed by reel number. It is set to true by the first step of
        /// InitAction's sequence and back to false by the detach step of DeinitializeAction's
        /// sequence.
        /// </summary>
        public List<bool> IsAnticipationActive;
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Maps a reel to the line of its landing icon when that icon id is above 13, and to -1
        /// otherwise. SetFinalIcons writes it, and DeinitializeAction reads it and resets it to -1.
        /// </summary>
        public Dictionary<int, int> _finalPos;
        private Random _rand = new Random();

        public Game155AnticipationFeatureController(ServiceContainer container, IHierarchicContentManager zoomContentManager) : base(container)
        {
            _container = container;
            _reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _zoomContentManager = zoomContentManager;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _anticipationScenes = new Dictionary<int, Node>();
            _gameFeatureConfig = container.GetService<Game155Constants>();
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();

            // The 15 passed here is the item count the system uses as the wrap span for the
            // scrolling Y. The system is registered now but kept inactive until InitAction
            // switches it on.
            _movementSystem = new Game155AnticipationFeatureMovementSystem(_reelEngine.EntityEngine, _reelEngine, _reelEngine.EntityCacheHolder, 15)
                {UpdateOrder = 501};
            _movementSystem.Register();
            _movementSystem.Active = false;

            IsAnticipationActive = new List<bool>();
            // One entry per reel, so a reel number can index the list directly.
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
            {
                IsAnticipationActive.Add(false);
            }
            _finalPos = new Dictionary<int, int>();
            _gameNode.FindById<GameComponent>("snow_holder").DrawOrder = 99999;
            InitializeAnticipation();
        }

        /// <summary>
        /// Creates a scene for each reel and stores it under its reel key, so every later lookup by
        /// reel finds it.
        /// </summary>
        private void InitializeAnticipation()
        {
            for (int j = 0; j < _reelEngine.ReelConfig.ReelCount; j++)
            {
                var node = InitializeNode();
                _anticipationScenes.Add(j, node);

                // Fills Holder_0 to Holder_19 with icon ids drawn uniformly from this reel's
                // IconsSet, redrawing whenever the draw is 1000.
                for (int i = 0; i < 20; i++)
                {
                    Random rand = _rand;
                    int id = _gameFeatureConfig.IconsSet[j][rand.Next(_gameFeatureConfig.IconsSet[j].Count)];
                    while (id == 1000)
                    {
                        id = _gameFeatureConfig.IconsSet[j][rand.Next(_gameFeatureConfig.IconsSet[j].Count)];
                    }

                    AddIconInHolder(j, i, id);
                }
            }
        }

        private Node InitializeNode()
        {
            // Loads through the zoom content manager with aspect selection. The scene stays
            // hidden, and its DrawOrder matches the 99999 given to snow_holder in the constructor.
            var node = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_zoomContentManager,
                "zoom.scene");
            node.Initialize();
            node.Visible = false;
            node.DrawOrder = 99999;
            return node;
        }

        public AbstractAction InitAction(int reel, int line)
        {
            List<AbstractAction> actionList = new List<AbstractAction>();
            actionList.Add(new EmptyIntervalAction(0));
            
            // This branch runs when InitAction is called, not when the returned sequence plays. A
            // scene created by the fallback path gets no icons in its holders.
            if(_anticipationScenes.ContainsKey(reel) && _anticipationScenes[reel]!=null)
                _anticipationScenes[reel].Visible = true;
            else
            {
                Node node = InitializeNode();
                _anticipationScenes.Add(reel, node);
            }

            // Takes the wait length from the "show" state's enter action. It falls back to 0 when
            // that action is not an interval action.
            int? duration = (_gameNode.FindById("little_holder_" + reel + "_" + line).StateMachine
                                 .FindStateById("show").EnterAction as AbstractIntervalAction)?.Duration;

            // Marks the reel active and resets the inner zoom_holder to the origin. It then
            // parents the scene into this cell's holder_zoom, points the movement system at it,
            // activates the system and starts the "show" state.
            actionList.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
            {
                IsAnticipationActive[reel] = true;
                _anticipationScenes[reel].FindById<Node>("zoom_holder").TransformModel.Position = new Vector2D(
                    0f, 0f);
                _gameNode.FindById<Node>("little_holder_" + reel + "_" + line).FindById<Node>("holder_zoom")
                    .AddChild(_anticipationScenes[reel]);
                _movementSystem.GetTargetScene(_anticipationScenes[reel].FindById<Node>("zoom_holder"), reel, line);
                _movementSystem.Active = true;
                _gameNode.FindById("little_holder_" + reel + "_" + line).StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));

            actionList.Add(new FuncIntervalAction(() =>
            {
                _anticipationScenes[reel].Visible = true;
            }));

            // Waits for the show animation to finish before the anticipation sound starts.
            actionList.Add(new EmptyIntervalAction(duration != null ? duration.Value : 0));
            
            actionList.Add(new FuncIntervalAction(() =>
            {
                // Stopping before playing restarts the sound if it is already running from another
                // reel.
                _reelsSoundModel.GetSoundInstance("anticipation").Stop("stop");
                _reelsSoundModel.GetSoundInstance("anticipation").Play("play");
            }));
            
            return new SequenceAction(actionList);
        }

        public AbstractAction SetFinalIcons(int icondId, int reel, int line, string value)
        {
            if (_finalPos.ContainsKey(reel))
            {
                _finalPos[reel] = icondId > 13 ? line : -1;
            }
            else
            {
                _finalPos.Add(reel, icondId > 13 ? line : -1);
            }

            return new FuncIntervalAction(() =>
            {
                AddIconInHolder(reel, line, icondId, value);
            });
        }
        public AbstractAction DeinitializeAction(int reel, int line)
        {
            // With no scene for this reel, it returns a zero-length action so callers can always
            // sequence the result.
            if (_anticipationScenes.ContainsKey(reel) && _anticipationScenes[reel] != null)
            {
                var actionList = new List<AbstractAction>();
                actionList.Add(new EmptyIntervalAction(0));

                int? duration = (_gameNode.FindById("little_holder_" + reel + "_" + line).StateMachine
                    .FindStateById("unzoom").EnterAction as AbstractIntervalAction)?.Duration;

                // Only when SetFinalIcons recorded a line for this reel does the landing icon get
                // the "anticipation2" event, followed by a 300 wait.
                if (_finalPos.ContainsKey(reel) && _finalPos[reel] != -1)
                {
                    actionList.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        // The icon's scene root is the first child of Holder_n, and its first
                        // child is the node whose state machine receives the event.
                        var node = _anticipationScenes[reel].FindById<Node>("Holder_" + _finalPos[reel])
                            .Children.FirstOrDefault().Children.FirstOrDefault() as Node;
                        node.StateMachine.SendEvent(new ParamEvent<string>("anticipation2"));
                        _finalPos[reel] = -1;
                    }));

                    actionList.Add(new EmptyIntervalAction(300));
                }

                actionList.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("anticipation").Stop("stop");
                }));

                actionList.Add(new FuncIntervalAction(() =>
                {
                    _gameNode.FindById("little_holder_" + reel + "_" + line).StateMachine.SendEvent(new ParamEvent<string>("unzoom"));
                })); 

                actionList.Add(new SlotSoundAction.PlaySoundActionByName(_container, "unzoom"));

                // This waits the length of the "unzoom" enter action, read when this method is
                // called, so the detach step runs after the animation.
                actionList.Add(new EmptyIntervalAction(duration != null ? duration.Value : 0));

                actionList.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                {
                    // The scene is detached and hidden but kept in _anticipationScenes, so a later
                    // InitAction reuses it.
                    _gameNode.FindById<Node>("little_holder_" + reel + "_" + line).FindById<Node>("holder_zoom")
                        .RemoveChild(_anticipationScenes[reel]);
                   _anticipationScenes[reel].Visible = false;
                   IsAnticipationActive[reel] = false;
                }));
                actionList.Add(new SlotSoundAction.StopSoundByNameAction(_container, "unzoom"));

                return new SequenceAction(actionList);
            }
            
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Loads "icon_&lt;id&gt;.scene" from the icons content manager, clears the target holder,
        /// and sets the value text for ids 14 and 15. It then adds the icon to
        /// Holder_&lt;position&gt; of the reel's scene.
        /// </summary>
        private void AddIconInHolder(int reel, int position, int iconId, string value = "")
        {
            var iconProvider = _container.GetService<ISlotContentManagerProvider>();
            Node icon = iconProvider.GetIconsContentManager()
                .Load<Node>("icon_" + iconId + ".scene", null);

            if (_anticipationScenes[reel].FindById<Node>("Holder_" + position).Children.FirstOrDefault() != null)
            {
                _anticipationScenes[reel].FindById<Node>("Holder_" + position).RemoveAllChildren();
                _anticipationScenes[reel].FindById<Node>("Holder_" + position).Children.FirstOrDefault()
                    ?.Deinitialize();
            }
            
            if (iconId == 14 || iconId == 15)
            {
                // A value passed in is shown verbatim. Otherwise a random multiple of the total
                // bet is shown.
                if (!string.IsNullOrEmpty(value))
                {
                    var icon_txt = icon.FindAllById<Pulse.Scene.BitmapTextNode>("icon_txt");
                    if (icon_txt != null && icon_txt.Any())
                    {
                        foreach (var txt in icon_txt)
                            txt.Text = value;
                    }
                }
                else
                {
                    var bet = _slotSession.TotalBet;
                    var iconWithValuesConfig = GetIconWithValuesConfig();
                    var iconWithValueConfig = iconWithValuesConfig.IconWithValueConfigs[iconId];
                    var value2 = 0d;

                    if (iconWithValueConfig.Values != null && iconWithValueConfig.Values.Count > 0)
                    {
                        // The value is picked uniformly from the configured multipliers. For
                        // example, Values [1, 5] with a bet of 20 can give 5, which shows as the
                        // formatted 100, and an empty or null list leaves 0.
                        value2 = iconWithValueConfig.Values[_rand.Next(0, iconWithValueConfig.Values.Count)];
                    }

                    var icon_txt2 = icon.FindAllById<Pulse.Scene.BitmapTextNode>("icon_txt");
                    if (icon_txt2 != null && icon_txt2.Any())
                    {
                        foreach (var txt2 in icon_txt2)
                            txt2.Text = NumberFormatter.FormatLongCoins1K(value2 * bet);
                    }
                }
            }

            _anticipationScenes[reel].FindById<Node>("Holder_" + position).AddChild(icon);
        }

        /// <summary>
        /// Virtual so a subclass can supply another values config.
        /// </summary>
        protected virtual IIconWithValuesConfig GetIconWithValuesConfig()
        {
            return _gameConfig.IconWithValuesConfig;
        }

        public void Dispose()
        {
            for (int j = 0; j < _reelEngine.ReelConfig.ReelCount; j++)
            {
                if (_anticipationScenes.ContainsKey(j) && _anticipationScenes[j] != null)
                {
                    // Same 20 holders as the fill loop; once they are emptied the scene is
                    // detached from its parent and deinitialized.
                    for (int i = 0; i < 20; i++)
                    {
                        if (_anticipationScenes[j].FindById<Node>("Holder_" + i).Children.FirstOrDefault() != null)
                        {
                            _anticipationScenes[j].FindById<Node>("Holder_" + i).RemoveAllChildren();
                            _anticipationScenes[j].FindById<Node>("Holder_" + i).Children.FirstOrDefault()
                                ?.Deinitialize();
                        }
                    }

                    // The scene may still sit under a little_holder node if DeinitializeAction's
                    // sequence never ran.
                    if (_anticipationScenes[j].Parent != null)
                        _anticipationScenes[j].Parent.RemoveChild(_anticipationScenes[j]);
                    _anticipationScenes[j].Deinitialize();
                }
            }
        }
    }
}
