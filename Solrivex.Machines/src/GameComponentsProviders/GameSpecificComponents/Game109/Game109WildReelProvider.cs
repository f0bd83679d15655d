/*
 * Shows wild-reel animations for spin responses that carry "WildReels" symbol groups, and resets
 * them before the next request. Once Initialize has run, entering Stopping builds one timed
 * sequence per wild position. Each sequence places a static node (pivo_0_) and an animated node
 * (pivo_1_) for that reel, plays the arm animation and the sound, and then re-sorts draw order.
 * Every reel stop repeats that re-sort for one reel. WildReels and AnimWildReels are shared by all
 * these steps and stay index-paired. Entering WaitRequest, or the free-spins popup, hides and
 * resets the nodes and clears both lists.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    using System;
    using Pulse.Actions.Interval;
    using System.Collections.Generic;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using ReelEngine.Actions.Infra;
    using Pulse.Events;
    using Pulse.Scene;
    using Pulse.Actions;
    using Pulse;
    using Pulse.Fsm;
    using System.Linq;

    public class Game109WildReelProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider
    {
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;

        private bool _isEnabled;
        private int _duration;
        private int _durationHide;
        private ServiceContainer _container;

        /// <summary>
        /// WildReelAction adds one static and then one animated entry per wild position, so index j
        /// in WildReels and AnimWildReels refers to the same reel; any reordering must move both
        /// lists in step.
        /// </summary>
        public List<IconsInfo> WildReels { get; set; }
        public List<IconsInfo> AnimWildReels { get; set; }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                // Only a real change clears both lists, so setting true while already enabled
                // keeps icons already placed; HideWildReels writes the field directly and clears
                // the lists itself.
                if (_isEnabled != value)
                {
                    WildReels.Clear();
                    AnimWildReels.Clear();

                    _isEnabled = value;
                }
            }
        }

        public bool IsAnimated { get; set; }


        /// <summary>
        /// Nodes are cached by reel number, so each pivo_0_/pivo_1_ node is searched for in the
        /// scene graph once and the same node is reused on later spins.
        /// </summary>
        private Dictionary<int, Node> _longIconMap = new Dictionary<int, Node>();
        private Dictionary<int, Node> _aminLongIconMap = new Dictionary<int, Node>();

        public Game109WildReelProvider(ServiceContainer container) : base(container)
        {
            WildReels = new List<IconsInfo>();
            AnimWildReels = new List<IconsInfo>();

            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            // The show and hide waits come from the Duration of the enter actions of the nalivay
            // and hide states on node pivo_0_0, so they follow those animations; if either action
            // is not an AbstractIntervalAction the as-cast yields null and reading Duration
            // throws.
            _duration = (_container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("pivo_0_0").StateMachine.FindStateById("nalivay").EnterAction as AbstractIntervalAction).Duration;
            _durationHide = (_container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("pivo_0_0").StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration;
        }

        public override void Initialize()
        {
            base.Initialize();
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            // LazyAction defers building the wild sequence until Stopping is entered, so it reads
            // that spin's CurrentResponse; the wild reels play before the state's original enter
            // action.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                new LazyAction(() => WildReelAction(_gameStateMachine.CurrentResponse)),
                _gameStateMachine.Stopping.EnterAction
                );

            // Wild reels are hidden before the original WaitRequest action, but on
            // BeginFreeSpinsPopup only after the original popup action has finished.
            _gameStateMachine.WaitRequest.EnterAction = new SequenceAction(
                HideWildReels(),
                _gameStateMachine.WaitRequest.EnterAction
            );

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                HideWildReels()
            );

            // OnReelStopped re-sorts wild icons each time the engine reports a stopped reel.
            _reelEngine.ReelStoped += OnReelStopped;
        }

        private AbstractAction HideWildReels()
        {
            return new SequenceAction(

                new FuncIntervalAction(() => {

                    // Hide events are sent only when the current response has WildReels groups;
                    // the reset step after the wait runs either way.
                    if (GetWildReelsPositions() != null && GetWildReelsPositions().Any())
                    {

                        foreach (var i in AnimWildReels)
                        {
                            i.Icon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                        }

                        foreach (var i in WildReels)
                        {
                            i.Icon.Visible = true;
                            i.Icon.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                        }                        
                    }

                }, true),

                new EmptyIntervalAction(_durationHide),

                new FuncIntervalAction(() => {

                        // Writing the field skips the setter's clearing, because the lists are
                        // still needed below to return each node to default; they are cleared
                        // afterwards.
                        _isEnabled = false;

                        foreach (var i in AnimWildReels)
                        {
                            i.Icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }

                        foreach (var i in WildReels)
                        {
                            i.Icon.Visible = true;
                            i.Icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }

                        WildReels.Clear();
                        AnimWildReels.Clear();


                }, true)

            );
        }

        /// <summary>
        /// Counts the view reels before index reel that contain symbol 1, 13 or 14 and returns true
        /// only if every one of them does. Example: reel 3, with view reels 0 and 2 holding 13 and
        /// view reel 1 holding none, gives wilds 2, which is below 3, so false; reel 0 checks
        /// nothing and returns true.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            var spinResponse = _gameStateMachine.CurrentResponse;

            int wilds = 0;
            for (int i = 0; i < reel; i++)
            {
                if (spinResponse.ViewReels[i].Contains(1) || spinResponse.ViewReels[i].Contains(13) || spinResponse.ViewReels[i].Contains(14))
                {
                    wilds++;
                }
            }


            if (wilds >= reel) return true;

            return false;
        }

        private void OnReelStopped(int reel)
        {
            // The reported index is shifted by one, and the icons checked are those with ReelIndex
            // one higher still. Example: a stop reported for reel 0 gives reel 1, so icons on
            // ReelIndex 2 are checked against view reels 0 and 1; reports of 5 or more change
            // nothing.
            reel++;

            if (reel < 6)
            for (int i = 0; i < WildReels.Count; i++)
            {

                if (WildReels[i].ReelIndex == reel + 1)
                {
                    var icon = WildReels[i];
                    var animIcon = AnimWildReels[i];

                    // When the check fails, the pair is moved to the end of both lists with
                    // DrawOrder 100; both lists change together, so index j still pairs the same
                    // reel.
                    if (!IsWinPossible(2, reel+1))
                    {
                        WildReels.Remove(icon);
                        icon.DrawOrder = 100;
                        WildReels.Add(icon);

                        AnimWildReels.Remove(animIcon);
                        animIcon.DrawOrder = 100;
                        AnimWildReels.Add(animIcon);
                    }
                }
            }


        }

        public void AddInfo(int reel, bool isAnimated)
        {

            // Every entry starts with DrawIndex 20 and DrawOrder 40; only the re-sort raises
            // DrawOrder to 100.
            IconsInfo newIcon = default(IconsInfo);

            newIcon.DrawIndex = 20;
            newIcon.DrawOrder = 40;

            Node node;

            if(!isAnimated)
            node = GetWildReel(reel);
            else
            node = AnimGetWildReel(reel);

            // The cached node is detached from any parent before it is initialized again and sent
            // nalivay.
            if (node.Parent != null)
            {
                node.Parent.RemoveChild(node);
            }

            node.Initialize();
            node.Visible = true;

            node.StateMachine.SendEvent(new ParamEvent<string>("nalivay"));

            // Only the node's X is kept; Y is fixed at 0.
            newIcon.Position = new Vector2D(node.TransformModel.Position.X, 0);
            newIcon.ReelIndex = reel;
            newIcon.Icon = node;

            if (!isAnimated)
                WildReels.Add(newIcon);
            else
            {
                // The animated copy starts hidden and already in full, while the static copy stays
                // visible playing nalivay.
                newIcon.Icon.Visible = false;
                newIcon.Icon.StateMachine.SendEvent(new ParamEvent<string>("full"));
                AnimWildReels.Add(newIcon);
            }
        }

        public Node GetWildReel(int icon)
        {
            if (_longIconMap.ContainsKey(icon))
            {
                return _longIconMap[icon];
            }
            else
            {
                // The first request for a reel searches the game node for pivo_0_ plus the number,
                // e.g. pivo_0_3 for reel 3, and caches what it finds.
                var node = _container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("pivo_0_" + icon);

                _longIconMap.Add(icon, node);

                return node;
            }
        }

        public Node AnimGetWildReel(int icon)
        {
            if (_aminLongIconMap.ContainsKey(icon))
            {
                return _aminLongIconMap[icon];
            }
            else
            {
                var node = _container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("pivo_1_" + icon);

                _aminLongIconMap.Add(icon, node);

                return node;
            }
        }

        public List<SpecialSymbolGroup> GetWildReelsPositions()
        {
            // Gives null when there is no response or no groups, and an empty list when groups
            // exist but none has Type WildReels, so callers test both.
            return _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "WildReels").ToList();
        }

        private AbstractAction WildReelAction(ISpinResponse response)
        {

            var wildReels = response?.SpecialSymbolGroups?.Where(x => x.Type == "WildReels").ToList();

            if (wildReels != null && wildReels.Count() != 0)
            {
                // Clears leftover entries only when the provider was disabled before.
                IsEnabled = true;

                var actions = new List<AbstractAction>();

                foreach (var symbol in wildReels)
                {
                    foreach (var pos in symbol.Positions)
                    {


                        // The sound is looked up once per position while the sequence is built,
                        // and both lambdas reuse that instance.
                        var soundProvider = _container.GetService<IGameResourcesProvider>();
                        var fsSound = soundProvider.FindSound("wild_reel");

                        actions.Add(
                            new SequenceAction(
                                new FuncIntervalAction(() =>
                                {

                                    // A null position becomes reel 0 through GetValueOrDefault.
                                    AddInfo(pos.GetValueOrDefault(), false);
                                    AddInfo(pos.GetValueOrDefault(), true);

                                    _container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("arm_" + pos.GetValueOrDefault())
                                            .StateMachine.SendEvent(new ParamEvent<string>("anim"));

                                    // Stopping before play restarts the sound if an earlier
                                    // position left it playing.
                                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));

                                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));

                                }, true),
                                new EmptyIntervalAction(_duration),
                                new FuncIntervalAction(() =>
                                {
                                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));

                                    // After the wait, the static icon placed for this reel at the
                                    // start of the sequence switches to full.
                                    var node = WildReels.Where(p => p.ReelIndex == pos.GetValueOrDefault()).ToList();
                                    node.First().Icon.StateMachine.SendEvent(new ParamEvent<string>("full"));


                                    // Re-sort pass over reels 1 to 6 after each wild finishes,
                                    // using the same rule as OnReelStopped: an icon on reel r
                                    // moves to DrawOrder 100 unless view reels 0 to r-1 all
                                    // contain 1, 13 or 14. Example: a wild on reel 1 keeps its
                                    // place only if view reel 0 contains one of them.
                                    for (int i = 0; i < 6; i++)
                                    {
                                        for (int j = 0; j < WildReels.Count; j++)
                                        {

                                            if (WildReels[j].ReelIndex == i + 1)
                                            {
                                                var icon = WildReels[j];
                                                var animIcon = AnimWildReels[j];

                                                if (!IsWinPossible(2, i + 1))
                                                {
                                                    WildReels.Remove(icon);
                                                    icon.DrawOrder = 100;
                                                    WildReels.Add(icon);

                                                    AnimWildReels.Remove(animIcon);
                                                    animIcon.DrawOrder = 100;
                                                    AnimWildReels.Add(animIcon);
                                                }
                                            }
                                        }
                                    }

                                }, true)
                            )
                        );

                    }
                }

                // Per-position sequences run one after another, and each waits _duration, so two
                // wild positions delay the original Stopping action by at least twice _duration.
                return new SequenceAction(actions);
            }
            // With no wild reels, a zero-length action lets Stopping go straight to its original
            // action.
            return new EmptyIntervalAction(0);
        }
    }
}
