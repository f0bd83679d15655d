/*
 * Plays a collect sequence when the game state machine enters Stop. Each "SymbolPrice" symbol on
 * the stopped reels is animated, a feature scene slides from that symbol to the total win holder,
 * and the symbol's jackpot is added to the shown total win. The constructor loads the feature
 * scene, attaches it under the slot node's first child and chains StopEntered after the existing
 * Stop enter action. StopEntered first shows the total win minus all jackpots. It then queues
 * per-symbol steps in reel-then-row order. Those steps share one captured totalWin variable, so
 * each add builds on the one before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Actions.Interval;
using MetroLog.Targets;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game117WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        
        protected readonly IIconsNodeProvider _iconNodeProvider;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(Game117WinCollectProvider));
        protected ITotalWinController _totalWinController;

        private SlotSession _slotSession;

        /// <summary>
        /// The controller is resolved from the container on first read and then cached, so that
        /// service is needed only once a collect sequence runs, not at construction.
        /// </summary>
        protected ITotalWinController TotalWinController { 
            get 
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            } 
        }

        private IGameResourcesProvider _gameResourceProvider;

        private Node _gameNode;
        private Node _icon_holder_0_0;
        private Node _root;
        private IIconEnumerator _iconEnumerator;

        private Node _scene;
        private int _iconId;
        private string _animation;
        /// <summary>
        /// Divisor applied to the icon animation's duration to get the tween length and the pause
        /// after it; with the default 2.0, a duration of 1200 gives 600.
        /// </summary>
        private double _animationDurationDivision;
        

        public Game117WinCollectProvider(ServiceContainer container, int icon = 13, string animation = "out", double animationDurationDivision = 2.0) : base(container)
        {
            _animationDurationDivision = animationDurationDivision;
            _iconId = icon;
            _animation = animation;
            _container = container;
            
            var gameNode = Container.GetService<global::reelengine.pcl.ISlotGame>().GameNode;

            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameNode = container.GetService<global::reelengine.pcl.ISlotGame>().GameNode;
            // This node is used only for its bounding rectangle, whose half size centres the scene
            // on the destination.
            _icon_holder_0_0 = _gameNode.FindById<Node>("icon_holder_0_0");
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;


            ReelEngine = (ReelsEngine)container.GetService<global::reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // Wrapping keeps the existing Stop enter action and runs StopEntered after it;
            // LazyAction defers building the sequence until the state is entered, so it reads the
            // response current at that moment.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(StopEntered));
            IconAnimationHelper = ReelEngine.IconAnimationHelper;

            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _scene = contentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
            // The maximum draw order puts the feature scene above the siblings it is added next
            // to.
            _scene.DrawOrder = int.MaxValue;
            _scene.RemoveMask();

            _gameResourceProvider.SlotNode.Children[0].AddChild(_scene);
            
           
        }

        /// <summary>
        /// Builds the Stop-state sequence from the current response, or a zero-length action when
        /// there is nothing to collect; only free-spin responses whose free spins name is not
        /// "free" and whose event is "finished" or "groupSwitched" get past the guards.
        /// </summary>
        protected virtual AbstractAction StopEntered ()
        {
            var response = _gameStateMachine.CurrentResponse;
            // A null or empty group list means no jackpot symbols, so the sequence ends at once.
            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            
            // Regular spins, the "free" round, and any other free-spin event are skipped here.
            if (!response.IsFreeSpins || response.FreeSpinsInfo.Name == "free" ||
                (response.FreeSpinsInfo.Event != "finished" && response.FreeSpinsInfo.Event != "groupSwitched"))
            {
                return new EmptyIntervalAction(0);
            }

            // The footer comes from a cast that yields null for other resource providers; the
            // footer lookups then depend on that provider being SolrivexGameResourcesProvider.
            Node? footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
            var animNode = footer.FindById("glowAnimation");
            var totalWinNode = footer.FindById("TotalWinHolder");


            var presentAnimations = new List<AbstractAction>();
            presentAnimations.Add(new EmptyIntervalAction(0));
            
            // Only groups of type "SymbolPrice" take part; all other special groups are ignored.
            var jackpots = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
            
            // A position p maps to reel p % ReelCount and row p / ReelCount, and groups are
            // ordered by reel, then row; with 5 reels, position 7 (reel 2, row 1) comes before
            // position 3 (reel 3, row 0). Each group needs at least one position.
            jackpots.Sort((x, y) =>
            {
                var xPosition = x.Positions.FirstOrDefault()!.Value;
                var yPosition = y.Positions.FirstOrDefault()!.Value;
                var reelCompare = (xPosition % ReelEngine.ReelConfig.ReelCount).CompareTo(yPosition % ReelEngine.ReelConfig.ReelCount);
                return reelCompare != 0
                    ? reelCompare
                    : (xPosition / ReelEngine.ReelConfig.ReelCount).CompareTo(yPosition / ReelEngine.ReelConfig.ReelCount);
            });
            // A group with no jackpot value counts as zero.
            var jackpotsSum = jackpots.Sum(x => x.TotalJackPotWin ?? 0);
            // The starting win leaves out every jackpot so they can be added back one by one; a
            // win of 500 with jackpots of 100 and 50 starts at 350.
            var totalWin = response.TotalWin - jackpotsSum;

            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - jackpotsSum;
            }

            // A respin round that finishes inside a "free" group starts from the free spins total
            // rather than this spin's win.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && 
                response.FreeSpinsInfo.Event == "finished" &&
                response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - jackpotsSum;
            }
            

            // A zero starting win hides the total win view and resets its state instead of showing
            // 0.
            presentAnimations.Add(new FuncIntervalAction(() =>
            {
                Log.Info("Init total win: ", totalWin);
                if (totalWin != 0)
                {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }
                else
                {
                    
                    TotalWinController.HideView();
                    TotalWinController.ResetWinState();
                }
            }));
            
            presentAnimations.Add(new EmptyIntervalAction(1000));
            var bottomNode = _gameNode.FindById("hudMovingNode");
            var upperNode = _gameNode.FindById("contestMovingNode");
            // Each symbol adds a fixed chain: animate, lift the HUD, tween the scene, pause, add
            // the win, stop the animation, then reset the scene.
            foreach (var icon in jackpots)
            {
                var presentPosition = icon.Positions.FirstOrDefault();
                var iconWin = icon.TotalJackPotWin ?? 0;
                
                // The flat position is split back into reel and row with the same arithmetic as
                // the sort.
                var presentEntities = ReelEngine.GetStopedEntities((int)(presentPosition.Value % ReelEngine.ReelConfig.ReelCount),
                    (int)(presentPosition.Value / ReelEngine.ReelConfig.ReelCount), true);

                presentAnimations.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in presentEntities)
                    {
                        ReelEngine.StartAnimation(entity,_animation);
                        // Stopping before playing restarts the icon sound instead of overlapping
                        // it.
                        _iconSoundModel.GetIconSound(_iconId).Stop("");
                        _iconSoundModel.GetIconSound(_iconId).Play("");
                    }
                }));

                presentAnimations.Add(new FuncIntervalAction(() =>
                {
                    // Lifts the upper HUD node above the bottom one while the scene travels; the
                    // reset step later puts it back below.
                    upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("anim2"));
                }));
                // The first entity's animation length, divided by the divisor, becomes the integer
                // tween duration.
                var animationDuration = (int) (ReelEngine.IconAnimationHelper.GetEntityAnimDuration(presentEntities.FirstOrDefault(), _animation) / _animationDurationDivision);

                var presentIconEntity = ReelEngine.GetStopedEntities((int)(presentPosition.Value % ReelEngine.ReelConfig.ReelCount), (int)(presentPosition.Value / ReelEngine.ReelConfig.ReelCount), true).FirstOrDefault();

                // The entity's position plus the animated icons holder's position gives the
                // tween's start point.
                var presentPos = presentIconEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));


                // The holder's world position relative to the scene's parent, minus half the icon
                // holder size, so the scene's centre lands on it. With an offset of (400, 300) and
                // a 100 by 80 holder, the result is (350, 260).
                var desPosition = totalWinNode.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition() -
                                  new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2, _icon_holder_0_0.BoundingRect.Height / 2);

                
                // The end point is divided by the scale of the slot node's first child; at scale
                // 0.5, (350, 260) becomes (700, 520).
                var vectorInterpolationAction1 =
                    new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = animationDuration,
                        StartValue = presentPos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                        EndValue = new Vector2D(desPosition.X / _root.Children[0].TransformModel.Scale.X, desPosition.Y / _root.Children[0].TransformModel.Scale.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                vectorInterpolationAction1.ValueChange += pos =>
                {
                    _scene.TransformModel.Position = pos;
                };
                presentAnimations.Add(new ParallelIntervalAction(vectorInterpolationAction1));


                // A pause as long as the tween comes before the icon win is added.
                presentAnimations.Add(new EmptyIntervalAction(animationDuration));
                presentAnimations.Add(new FuncIntervalAction(() =>
                {
                    // This updates the captured totalWin, so the next symbol's add starts from
                    // this sum; 350 plus 100 gives 450, then 500.
                    totalWin+=iconWin;
                    var totalWin1 = totalWin;
                    Log.Info("Add icon win: ", iconWin);
                    Log.Info("Total hud win after add: ", totalWin1);
                    TotalWinController.AddTotalWin(totalWin1, iconWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));
                
                presentAnimations.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in presentEntities)
                    {
                        ReelEngine.StopAnimation(entity,_animation);
                        _iconSoundModel.GetIconSound(_iconId).Stop("");
                    }
                }));
                
                presentAnimations.Add(new FuncIntervalAction(() =>
                {
                    // The draw order, scene state and scale go back to their resting values so the
                    // next symbol starts from the same setup.
                    upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _scene.TransformModel.Scale = new Vector2D(1f, 1f);
                }));
                // A short gap separates one symbol's chain from the next.
                presentAnimations.Add(new EmptyIntervalAction(50));
            }

            return new SequenceAction(presentAnimations);
        }
    }
}
