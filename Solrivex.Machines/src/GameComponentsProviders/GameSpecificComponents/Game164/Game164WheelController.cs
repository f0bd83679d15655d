/*
 * Builds and plays the wheel bonus for this slot game by adding its own actions to three states of
 * the shared game state machine. Each wheel action is rebuilt from the current spin response when
 * its state is entered, so a new wheel scene is loaded for each spin that has a "Wheel" special
 * symbol group. StopAction locks the balance at the spin win. Then ShortWinlinesAction (any free
 * spin event other than "added") or AccelerateAction (event "added") plays the wheel and the row
 * upgrade, and only the ShortWinlines path unlocks the balance. The wheel sequence fills the
 * sectors from config, waits for a button click, flies a multiplier label to the footer's total
 * win and then disposes the scene.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164WheelController : FlyActionHelper
    {
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected Game164ReelsEngine _reelsEngine;
        protected ServiceContainer _container;
        private readonly Node _root;
        protected ITotalWinController _totalWinController;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IHierarchicContentManager _wheelContentManager;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly EpicWinPopupController _epicWinPopupController;
        private readonly Game164Constants _gameConfig;
        private readonly IBalanceUpdater _balanceUpdater;

        /// <summary>
        /// Resolved from the container on first read and cached in the protected field, so later
        /// reads reuse that controller.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game164WheelController(ServiceContainer container, IHierarchicContentManager wheelContentManager)
            : base(container)
        {
            _container = container;
            _root = container.GetService<ISlotGame>().GameNode;

            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as Game164ReelsEngine;
            _reelsSoundModel = _container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _wheelContentManager = wheelContentManager;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // Requires the registered EpicWinPopupProvider to be a
            // Game164ExtendedEpicWinPopupProvider; the Accelerate chain below also casts its
            // controller to the extended type.
            _epicWinPopupController = (container.GetService<EpicWinPopupProvider>() as Game164ExtendedEpicWinPopupProvider).GetController();
            _gameConfig = container.GetService<Game164Constants>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();

            // The state's existing enter action runs first, with an empty action standing in if
            // there is none, and then the wheel chain. The builder is passed as a delegate rather
            // than called here, so it reads the response of the spin being shown.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(ShortWinlinesAction));

            // Unlike the other two states, the wheel and the accelerate popup run before the
            // state's original enter action, and that original action is not given an empty
            // fallback.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(AccelerateAction),
                new LazyAction(() => (_epicWinPopupController as Game164ExtendedEpicWinPopupController).BuildAcceleratePopupAction(_gameStateMachine.CurrentResponse)),
                _gameStateMachine.Accelerate.EnterAction);

            // The balance lock is appended after Stop's own enter action, so it happens before
            // ShortWinLines later plays the wheel and unlocks.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(StopAction));
        }

        // Initialize node each time when needed
        // This approach is fallback in case of some bug with animations in scene inspector as we have problem with it
        // Node will be recreated each time (for both base view scene and wheel mod)
        private Node InitializeNode()
        {
            // Loads the wheel's "scene.scene" each time and keeps it hidden until the sector texts
            // are filled in.
            var wheelScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_wheelContentManager, "scene.scene");
            wheelScene.Initialize();
            wheelScene.Visible = false;

            _root.AddChild(wheelScene);

            // A very high draw order relative to the other children of the game node, set after
            // the scene is attached.
            wheelScene.DrawOrder = 99999;
            return wheelScene;
        }

        /// <summary>
        /// Returns one sequence covering the whole wheel round. Callers only build it when a
        /// "Wheel" group exists; specialSymbol is dereferenced without a null check.
        /// </summary>
        private AbstractAction WheelAction()
        {
            var wheelActions = new List<AbstractAction>();
            // A leading empty action keeps the list from ever being empty.
            wheelActions.Add(new EmptyIntervalAction());

            // find wheel special symbol
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Wheel");

            var stageSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");

            var wheel = InitializeNode();
            var roundScene = wheel.FindById("round");
            var wheelMod = wheel.FindById("wheel_mod");
            var lampsScene = _root.FindById("lamps");
            var wheelNodeScene = wheel.FindById("wheel");
            var wheelBtn = wheel.FindById<ButtonNode>("wheelBtn");
            var buttonClickedAction = new TaskCompletionSource<bool>();

            // Sector layouts are keyed first by the wheel symbol's SubType, then by its
            // CollectCount.
            Dictionary<int, List<WheelSectorConfig>> wheelConfigs = _gameConfig.WheelConfigs[specialSymbol.SubType];

            // Find set with wheel
            // Wheel locations may change from spin to spin so we need to find one that is actually present
            int setWithWheels = -1;

            // Rows of reel 2 that are searched for the wheel icon. Each stage CollectCount moves
            // this four-row window up: 1 gives 4–7, 2 gives 2–5, and both 3 and 4 give 0–3.
            int[] locationOfWheelSet = new[] {6, 7, 8, 9};
            if (stageSymbol != null)
            {
                if (stageSymbol.CollectCount == 1)
                    locationOfWheelSet = new[] {4, 5, 6, 7};

                if (stageSymbol.CollectCount == 2)
                    locationOfWheelSet = new[] {2, 3, 4, 5};

                if (stageSymbol.CollectCount == 3)
                    locationOfWheelSet = new[] {0, 1, 2, 3};
                
                if (stageSymbol.CollectCount == 4)
                    locationOfWheelSet = new[] {0, 1, 2, 3};
            }

            // No break, so the last matching row wins. For example, if rows 6–9 hold 5, 2, 7, 22,
            // then setWithWheels becomes 9. If nothing matches it stays -1.
            foreach (var locationOfWheel in locationOfWheelSet)
            {
                if (_gameStateMachine.CurrentResponse.ViewReels[2][locationOfWheel] == 2 ||
                    _gameStateMachine.CurrentResponse.ViewReels[2][locationOfWheel] == 22)
                    setWithWheels = locationOfWheel;
            }

            // The first click disables the button and completes the task that the sequence awaits.
            // TrySetResult and the IsCompleted check make any later click do nothing.
            wheelBtn.Clicked += () =>
            {
                wheelBtn.StateMachine.SwitchToState("dis");
                if (buttonClickedAction.Task != null && !buttonClickedAction.Task.IsCompleted)
                {
                    buttonClickedAction.TrySetResult(true);
                }
            };

            // A null CollectCount selects layout 0.
            var wheelSectorConfig = wheelConfigs[specialSymbol.CollectCount.GetValueOrDefault()];
            // Runs only when the sequence reaches it. It resets fade_static_icons and writes all
            // 12 sectors, so the chosen layout must have at least 12 entries.
            wheelActions.Add(new FuncIntervalAction(() =>
            {
                _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
                // Set values and types
                // Currently it's every possiblle scenario, if more scenarios will be added then different values can be added from config
                for (int i = 0; i < 12; i++)
                {
                    Node sectorOption = wheel.FindById("sector_" + i).FindById("text_option");
                    List<TextRendererNode> textRendererNode = sectorOption.FindAllById<TextRendererNode>("wheelBigText");
                    if (textRendererNode != null && textRendererNode.Any())
                    {
                        foreach (var textRenderer in textRendererNode)
                        {
                            // Every "wheelBigText" renderer inside the sector shows the same
                            // Value.
                            textRenderer.Text = wheelSectorConfig[i].Value.ToString();
                        }
                    }

                    // The nested "text_option" node is switched to the sector's Type, for example
                    // "mult".
                    sectorOption.FindById("text_option").StateMachine.SwitchToState(wheelSectorConfig[i].Type);
                }

                wheelMod.StateMachine.SwitchToState(specialSymbol.SubType);
                wheel.Visible = true;
            }));

            // Play wheel anims
            // we iterate over 3 sets of wheel nodes we have so we can reuse it for spine character
            var wheelAction = new List<AbstractAction>();
            wheelAction.Add(new EmptyIntervalAction());
            // Collects every node named "wheel" plus the found row under "wheel_set", for example
            // "wheel9". Each one plays "anim" and then "static".
            var wheelSets = _root.FindById("wheel_set").FindAllById<Node>("wheel" + setWithWheels);
            
            foreach (var wheelSet in wheelSets)
            {
                wheelAction.Add(new SequenceAction(
                    new ChangeStateAndWaitDurationAction(wheelSet, "anim"),
                    new ChangeStateAndWaitDurationAction(wheelSet, "static")
                ));
            }

            // Takes the stopped symbol on reel 2 at the wheel row. Its "collect" animation is
            // started, held for the duration the helper reports, and then stopped.
            var stoppedEntity = _reelsEngine.GetStopedEntities(2, setWithWheels).FirstOrDefault();
            
            wheelAction.Add(new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _reelsEngine.StartAnimation(stoppedEntity, "collect");
                }),
                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(stoppedEntity, "collect")),
                new FuncIntervalAction(() =>
                {
                    _reelsEngine.StopAnimation(stoppedEntity, "collect");
                })
            ));
            
            // The wheel node animations and the symbol collect animation play together, and the
            // lamps stop after all of them finish.
            wheelActions.Add(new ParallelAction(wheelAction));
            wheelActions.Add(new ChangeStateAction(lampsScene, "stop"));
            
            // Await wheel start
            wheelActions.Add(new ChangeStateAndWaitDurationAction(roundScene, "openWheel"));
            // The chain stays here until the wheel button is clicked.
            wheelActions.Add(new AwaitableAction(buttonClickedAction.Task));

            // Start action chain
            wheelActions.Add(new ChangeStateAndWaitDurationAction(wheelNodeScene, "stop_" + specialSymbol.SymbolId));
            // Fixed pause after the stop animation, before collecting.
            wheelActions.Add(new EmptyIntervalAction(1000));

            // Collect mult and close wheel
            var wheelCloseAction = new List<AbstractAction>();
            // Only a "mult" landing sector flies a multiplier; any other type just closes the
            // wheel.
            if (wheelSectorConfig[specialSymbol.SymbolId.GetValueOrDefault()].Type == "mult")
            {
                double finalWin = 0;
                double firstWin = 0;
                // During free spins after the starting spin, finalWin is the free spin session
                // total and firstWin is this spin's win. Otherwise finalWin is the spin win and
                // firstWin stays 0.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    finalWin = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                    firstWin = _gameStateMachine.CurrentResponse.TotalWin;
                }
                else
                {
                    finalWin = _gameStateMachine.CurrentResponse.TotalWin;
                }

                // No fly when this spin's TotalWin is zero, even if the free spin total is
                // non-zero. PreviousSymbolId is the value shown on the flying label, and the
                // landing sector supplies its colour.
                if (!(_gameStateMachine.CurrentResponse.TotalWin == 0))
                    wheelCloseAction.Add(GetMultiplierEndFlyAction(specialSymbol.PreviousSymbolId.GetValueOrDefault(), finalWin, 
                        firstWin, wheel.FindById("feature_placeholder"), setWithWheels, wheelSectorConfig[specialSymbol.SymbolId.GetValueOrDefault()].Color));
            }

            // Closing the wheel runs in parallel with the multiplier fly.
            wheelCloseAction.Add(new ChangeStateAndWaitDurationAction(roundScene, "closeWheel"));
            wheelActions.Add(new ParallelAction(wheelCloseAction));
            
            // The scene is detached and disposed here, which is why InitializeNode must load a
            // fresh one for each round.
            wheelActions.Add(new FuncIntervalAction(() =>
            {
                wheel.Visible = false;
                if (wheel.Parent != null)
                {
                    wheel.Parent.RemoveChild(wheel);
                }
                wheel.Dispose();
                wheel = null;
            }));
            
            var wheelStart = new SequenceAction(wheelActions);

            return wheelStart;
        }

        private AbstractAction StopAction()
        {
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Wheel");
            // Locks only when a wheel is present and the spin is not inside ongoing free spins (no
            // info, or the "started" event).
            if (specialSymbol != null && (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
                _balanceUpdater.LockBalance(_gameStateMachine.CurrentResponse.TotalWin);

            // Returns an empty action, so the Stop sequence carries on without delay.
            return new EmptyIntervalAction();
        }

        private AbstractAction UnlockBalanceAction()
        {
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Wheel");
            // Same condition as StopAction, so an unlock only follows a spin whose balance was
            // locked.
            if (specialSymbol != null && (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
            {
                return new FuncIntervalAction(() =>
                {
                    _balanceUpdater.UnlockBalance();
                    _balanceUpdater.ResumeUpdate();
                });
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Runs the wheel, then the balance unlock, then the row upgrade. A free spin "added" event
        /// is left to AccelerateAction, so each wheel spin takes exactly one of the two paths.
        /// </summary>
        private AbstractAction ShortWinlinesAction()
        {
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Wheel");
            if (specialSymbol == null)
                return new EmptyIntervalAction();
            
            var freeSpinInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
            if (freeSpinInfo != null && freeSpinInfo.Event == "added")
            {
                return new EmptyIntervalAction();
            }
            
            List<AbstractAction> actions = new List<AbstractAction>() { WheelAction(), UnlockBalanceAction(), UpdateRows() };

            if (actions.Count == 0)
                return new EmptyIntervalAction();
            else
                return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs only for a wheel spin whose free spin event is "added". StopAction never locks such
        /// a spin, so no unlock is included.
        /// </summary>
        private AbstractAction AccelerateAction()
        {
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Wheel");
            if (specialSymbol == null)
                return new EmptyIntervalAction();

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null || !(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                return new EmptyIntervalAction();
            }

            List<AbstractAction> actions = new List<AbstractAction>() { WheelAction(), UpdateRows() };

            if (actions.Count == 0)
                return new EmptyIntervalAction();
            else
                return new SequenceAction(actions);
        }

        /// <summary>
        /// Plays only when a "StageUpgrade" group exists: it shows "show_text" on text_updated,
        /// sends "fs_next" to icons_holdr_stm and then pauses for 1000.
        /// </summary>
        public AbstractAction UpdateRows()
        {
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StageUpgrade");
            if (specialSymbol == null)
                return new EmptyIntervalAction();

            return new SequenceAction(
                new ChangeStateAndWaitDurationAction(((_container.GetService<ISlotGame>().GameNode).FindById("icons_holdr_stm")).FindById("text_updated"), "show_text"),
                new FuncIntervalAction(() =>
                {
                    (_container.GetService<ISlotGame>().GameNode).FindById("icons_holdr_stm").StateMachine.SendEvent(new ParamEvent<string>("fs_next"));
                }),
                new EmptyIntervalAction(1000)
            );
        }

        /// <summary>
        /// wildPos is used as the row on reel 0 to place the start point.
        /// </summary>
        public AbstractAction GetMultiplierEndFlyAction(int finalMultiplier, double finalWin, double firstWin, Node holder, int wildPos, string color)
        {
            List<AbstractAction> moveToMachine = new List<AbstractAction>();
            moveToMachine.Add(new EmptyIntervalAction());
            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;

            var animNode = footer.FindById<Node>("glowAnimation");
            var totalWinNode = footer.FindById<Node>("TotalWinHolder");

            var start = GetStartMovingScenePosition(_reelsEngine.GetPosition(0, wildPos), new Vector2D());
            var middlePoint = start + new Vector2D(_reelsEngine.InternalConfig.SymbolSize.X / 2, 0);
            // Curves the flight through a point half a symbol width to the right of the start.
            // This is stored on the helper itself, so it also applies to any later fly made with
            // this instance.
            this.InterpolationFunction = (startPoint, endPoint, value) => Vector2D.SquaredBezieInterpolation(startPoint, middlePoint, endPoint, value);

            // isMultiplier is true, so the label shows finalMultiplier cast to an int.
            var actions = CollectFromHolderToMachineHolderCustomPosition(holder, totalWinNode, finalMultiplier, color, true, true,
                "feature_multipliers.scene", "win_text", "text", true);
            // The sound is stopped before it is played, so a repeated collect restarts it rather
            // than layering over it.
            moveToMachine.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect_mult")?.Stop(string.Empty);
                _reelsSoundModel.GetSoundInstance("collect_mult")?.Play(string.Empty);
            }));
            // The fly runs first and then its cleanup, one after the other.
            moveToMachine.Add(actions.Item1);
            moveToMachine.Add(actions.Item2);
            moveToMachine.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect_mult")?.Stop(string.Empty);
            }));

            return new SequenceAction(new SequenceAction(moveToMachine),
                new FuncIntervalAction(() =>
                {
                    // The second amount passed with finalWin is chosen from the wins. If firstWin
                    // is non-zero and equal to finalWin, or if firstWin is 0, it is finalWin minus
                    // the wheel's TotalJackPotWin; for example 500 − 200 = 300. If the two wins
                    // differ, it is firstWin.
                    if (firstWin != 0)
                    {
                        if (firstWin == finalWin)
                        {
                            var jackPotWin = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Wheel").FirstOrDefault()?.TotalJackPotWin;
                            TotalWinController.AddTotalWin(finalWin, finalWin - (jackPotWin ?? 0), 600);
                        }
                        else
                        {
                            TotalWinController.AddTotalWin(finalWin, firstWin, 600);
                        }
                    }
                    else if (finalWin != 0)
                    {
                        var jackPotWin = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Wheel").FirstOrDefault()?.TotalJackPotWin;
                        TotalWinController.AddTotalWin(finalWin, finalWin - (jackPotWin ?? 0), 600);
                    }

                    // Triggers the footer glow once the total win has been updated.
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }),
                new EmptyIntervalAction(500)
            );
        }

        /// <summary>
        /// Returns the fly sequence and, separately, its cleanup sequence; callers run them in that
        /// order. A new prize scene is loaded for each call.
        /// </summary>
        public Tuple<AbstractAction, AbstractAction> CollectFromHolderToMachineHolderCustomPosition(Node startScene,
            Node destinationScene, double value, string color,
            bool showValueOnScene = true, bool isMultiplier = false, string featureSceneName = "feature.scene",
            string textField = "icon_txt", string featureFlyState = "anim",
            bool loadFromAdditional = true)
        {
            var moves = new List<AbstractAction>();
            var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional);
            
            var startPosition = GetDestinationMovingScenePosition(startScene);
            // The label starts at the start node's own TransformModel position.
            var position = startScene.TransformModel.Position;
            var destinationPosition = GetDestinationMovingScenePosition(destinationScene);
            moves.Add(new FuncIntervalAction(() =>
            {
                // Text is written when the action runs. Multipliers are truncated to an int; other
                // values are formatted as coins with the argument 4.
                if (showValueOnScene)
                {
                    if (isMultiplier)
                    {
                        Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int) value).ToString(), textField);
                    }
                    else
                    {
                        Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(value, 4), textField);
                    }
                        
                }

                _root.AddChild(prizeScene);
                prizeScene.Visible = true;
                prizeScene.TransformModel.Position = position;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
                // The colour is applied as an event on the "win_textMod" child node.
                prizeScene.FindById<Node>("win_textMod").StateMachine.SendEvent(new ParamEvent<string>(color));
            }));

            // The fly duration is taken from the enter action of the featureFlyState state when
            // that action is an interval action; otherwise it is 0.
            moves.Add(FlyAnimation(prizeScene, position, destinationPosition, ((prizeScene.StateMachine.FindStateById(featureFlyState)
                .EnterAction as AbstractIntervalAction))?.Duration ?? 0));

            var removeActions = new List<AbstractAction>();
            // After the base removal action, the scene is detached, reset to "default" at scale 1,
            // hidden and disposed, so it cannot be reused.
            removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));
            removeActions.Add(new FuncIntervalAction(() =>
            {
                _root.RemoveChild(prizeScene);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));

            return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moves), new SequenceAction(removeActions));
        }
    }
}
