/*
 * Plays the end-of-feature collect sequence for a free-spins feature. When the state machine
 * enters Stop, the code pairs each price symbol with the win carried by the upgrade groups that
 * cover it. It then shows the total win minus those prices on the HUD. For each price symbol, in
 * reel order, it animates the icon, flies the feature scene to the total-win holder and adds that
 * price back to the HUD. The constructor resolves the services, attaches the scene once, and
 * appends StopEntered to the Stop state's enter action. Every per-symbol step reads and updates
 * the same captured totalWin, so the steps must run in sequence order.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121 {
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game121WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;

        protected readonly IIconsSoundModel _iconSoundModel;

        protected readonly IReelSoundModel _reelsSoundModel;

        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        protected readonly ReelsEngine ReelEngine;

        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved from the container on first access and reused afterwards.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                return _totalWinController;
            }
        }

        private SlotSession _slotSession;

        private Node _scene;

        IGameResourcesProvider _gameResourceProvider;
        protected readonly IIconsNodeProvider _iconNodeProvider;

        Node _gameNode;

        Node _icon_holder_0_0;
        Node _root;

        IIconEnumerator _iconEnumerator;

        private int _iconId;
        private string _animation;
        private double _animationDurationDivision;
        /// <summary>
        /// `icon` is stored but not read here; `animation` names the entity animation played on
        /// each collected icon, and `animationDurationDivision` divides that animation's length to
        /// give the flight time.
        /// </summary>
        public Game121WinCollectProvider(ServiceContainer container, int icon = 13, string animation = "out", double animationDurationDivision = 2) : base(container)
        {
            _animationDurationDivision = animationDurationDivision;
            _iconId = icon;
            _animation = animation;

            _container = container;
            var game = Container.GetService<ISlotGame>().GameNode;

            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();


            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            this._gameNode = container.GetService<ISlotGame>().GameNode;
            this._icon_holder_0_0 = _gameNode.FindById<Node>("icon_holder_0_0");
            
            this._root = (container.GetService<IGameResourcesProvider>()  as GameResourcesProvider).SlotNode;

            ReelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
          
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
             
            // The existing enter action runs first, then StopEntered. Because it is wrapped in a
            // LazyAction, the collect sequence is built on each Stop entry from the response
            // current at that moment.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(StopEntered));

            IconAnimationHelper = this.ReelEngine.IconAnimationHelper;

            var manager = container.GetService<ISlotContentManagerProvider>();

            _scene = manager.GetSlotContentManager().Load<Node>("feature.scene");
            // The highest draw order keeps the flying scene above the reels and the HUD; removing
            // the mask lets it travel outside the slot area.
            _scene.DrawOrder = int.MaxValue;
            _scene.RemoveMask();
            _gameResourceProvider.SlotNode.Children[0].AddChild(_scene);
        }

        /// <summary>
        /// Returns a single SequenceAction of timed steps, or an empty action when this spin needs
        /// no collect.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            double totalWin;

   
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction();
            }

            // Only free-spin groups not named "free" can trigger the collect.
            if (!(response.IsFreeSpins && response.FreeSpinsInfo.Name != "free"))
            {
                return new EmptyIntervalAction();
            }
            // The collect runs only when the feature group finishes or switches, not on ordinary
            // feature spins.
            if (!(response.FreeSpinsInfo.Event == "finished" || response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                return new EmptyIntervalAction();
            }

            var gameResourcesProvider = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            Node footer = gameResourcesProvider.Footer;
            Node animNode = footer.FindById("glowAnimation");
            Node totalWinNode = footer.FindById("TotalWinHolder");
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            // SymbolPrice groups are the icons to collect; their TotalJackPotWin is filled from
            // the upgrade groups below.
            var jackpotGroups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
            var specGroups1 = response.SpecialSymbolGroups.Where(x => x.Type == "fullUpgrade" || x.Type == "horizontalUpgrade" || x.Type == "verticalUpgrade")?.ToList();

            if(specGroups1 != null && specGroups1.Count > 0)
            {
                foreach(var specGroup in specGroups1)
                {
                    // Positions and PositionsWin are parallel lists: the win at index i belongs to
                    // the cell at Positions[i]. If several upgrade groups cover the same cell, the
                    // last one processed sets the price.
                    for(int i = 0; i < specGroup.Positions.Count; i++)
                    {
                        var posIcon = specGroup.Positions[i].GetValueOrDefault();
                        var icGropWin = specGroup.PositionsWin[i].GetValueOrDefault();
                        var jackpot = jackpotGroups.FirstOrDefault(arg => arg.Positions.Contains(posIcon));
                        if (jackpot != null)
                            jackpot.TotalJackPotWin = icGropWin;
                    }
                }
            }


            // Orders the price groups by reel (position % ReelCount), then by row (position /
            // ReelCount). With 5 reels, position 7 (reel 2, row 1) sorts before position 3 (reel
            // 3, row 0).
            jackpotGroups.Sort((x, y) =>
            {

                var xPos = x.Positions.FirstOrDefault();
                var xIndex = (int)((xPos % ReelEngine.ReelConfig.ReelCount));
                var xReel = (int)((xPos / ReelEngine.ReelConfig.ReelCount));

                var yPos = y.Positions.FirstOrDefault();
                var yIndex = (int)((yPos % ReelEngine.ReelConfig.ReelCount));
                var yReel = (int)((yPos / ReelEngine.ReelConfig.ReelCount));

                if(xIndex > yIndex)
                {
                    return 1;
                }
                else if(xIndex < yIndex)
                {
                    return -1;
                }
                else if(xIndex == yIndex)
                {
                    if(xReel > yReel)
                    {
                        return 1;
                    }
                    else if(xReel < yReel)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            });

            // The HUD starts at the feature total minus all prices and climbs back as each price
            // is collected. With TotalWin 500 and prices 100 and 50, it shows 350, then 450, then
            // 500.
            var prewinHud = jackpotGroups.Sum(x => x.TotalJackPotWin ?? 0);
            totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - prewinHud;

            
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - prewinHud;
            }

            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - prewinHud;
            }

            actions.Add(
                new FuncIntervalAction(
                        () => 
                        {
                            Log.Info("Init total win: " + totalWin);

                            // A zero starting value hides the win view and resets its state
                            // instead of showing 0.
                            if (totalWin != 0)
                            {
                                TotalWinController.ShowTotalWin(totalWin, 600);
                            }
                            else
                            {
                                TotalWinController.HideView();
                                TotalWinController.ResetWinState();
                            }
                        }
                    )
                );

            // A one-second pause after the starting total is shown, before the first icon is
            // collected.
            actions.Add(new EmptyIntervalAction(1000));

            var bottomNode = _gameNode.FindById("hudMovingNode");
            var upperNode = _gameNode.FindById("contestMovingNode");

            foreach(var jackpot in jackpotGroups)
            {
                var iconPosition = jackpot.Positions.FirstOrDefault();
                var iconWin = jackpot.TotalJackPotWin ?? 0;
                // The cell's reel is position % ReelCount and its row is position / ReelCount,
                // matching the sort order above.
                var reelIndex = (int)((iconPosition % ReelEngine.ReelConfig.ReelCount));
                var iconIndex = (int)((iconPosition / ReelEngine.ReelConfig.ReelCount));

                // Entities are looked up while the sequence is being built, so every later step
                // acts on the icons standing on the reels at Stop entry.
                List<Entity> entities = ReelEngine.GetStopedEntities(reelIndex, iconIndex);


                actions.Add(new FuncIntervalAction(() => {


                    foreach(var entity in entities)
                    {
                        ReelEngine.StartAnimation(entity, _animation);
                        // The collect sound is stopped before it is played, so it restarts for
                        // every icon, even if the previous one is still playing.
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();

                    }
                }));
                actions.Add(new FuncIntervalAction(() => {
                    // Raises the contest layer above the HUD layer while the scene flies; the
                    // change is undone after the collect.
                    upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("anim2"));
                }));
                var animationSpeed = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), _animation);

                // With the default divisor of 2, a 1200 ms icon animation gives a 600 ms flight.
                int duration = (int)(animationSpeed / _animationDurationDivision);

                var stopedRealtedEntity = ReelEngine.GetStopedEntities(reelIndex, iconIndex).FirstOrDefault();
                var position = stopedRealtedEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.Position));
                // The target is the total-win holder's world position made relative to the slot
                // container and shifted by half an icon holder's size. The end value is then
                // divided by the root child's scale to turn it into local units.
                var target = totalWinNode.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition() - new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2, _icon_holder_0_0.BoundingRect.Height / 2);
                var moveAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = duration,
                    StartValue = position + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                    EndValue = new Vector2D(target.X / this._root.Children[0].TransformModel.Scale.X, target.Y / this._root.Children[0].TransformModel.Scale.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                // Each interpolated value moves the feature scene, so the scene itself is what
                // travels to the HUD.
                moveAction.ValueChange += (Vector2D pos) =>
                {
                    this._scene.TransformModel.Position = pos;
                };

                actions.Add(new ParallelIntervalAction(moveAction));

                // A wait of the same length as the flight, so the win is added only after that
                // span has passed.
                actions.Add(new EmptyIntervalAction(duration));


                actions.Add(new FuncIntervalAction(() => {
                    // Updates the shared totalWin that the earlier display step also captured.
                    // Each collect therefore adds onto the running sum left by the previous
                    // collect.
                    totalWin += iconWin;

                    double potalWinHud = totalWin;

                    Log.Info("Add icon win: " + iconWin);
                    Log.Info("Total hud win after add: " + potalWinHud);

                    // Passes both the new total and the increment; the glow animation on the
                    // footer then plays for each collected price.
                    TotalWinController.AddTotalWin(potalWinHud, iconWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));

                actions.Add(new FuncIntervalAction(() => {

                    foreach (var entity in entities)
                    {
                        ReelEngine.StopAnimation(entity, _animation);
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                    }
                }));

                actions.Add(new FuncIntervalAction(() => {
                    // Restores the layer order, returns the scene to its default state and resets
                    // its scale before the next icon.
                    upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _scene.TransformModel.Scale = new Vector2D(1, 1);
                }));
                // A short gap between consecutive collects.
                actions.Add(new EmptyIntervalAction(50));
            }


            return new SequenceAction(actions);
        }

        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Game117WinCollectProvider>();
    }
}
