/*
 * Presents a scatter bonus round on top of the slot reels and keeps the spin response's win totals
 * in step with what the server returns. When the bonus starts, framed icons are revealed level by
 * level. The selections already made are then replayed, and play either requests the next
 * selection on its own or waits for the wheel's spin button. Each build method returns a tree of
 * Pulse actions (timed sequences and parallels); the tree is assigned to the one shared
 * ActionActivator and started, so a new assignment takes the place of whatever chain it held.
 * Credit, small-wheel and big-wheel prizes add their values to the free-spin total and the
 * response total as they play. On finishing, bonus spec groups and free-spin data are merged into
 * the current response, bonus win icons and lines are cleared, and the game state machine is
 * resumed.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Network.Services;
using MetroLog;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using System;
using System.Linq;
using System.Threading.Tasks;
using Event = Pulse.Events.Event;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    /// <summary>
    /// Built with the game type "scatter" passed to BaseMiniGameProvider. StateMachine, BonusGame
    /// and Container are used here without being declared in this class.
    /// </summary>
    internal class Game149ScatterGameProvider : BaseMiniGameProvider
    {
        /// <summary>
        /// Id of the child content manager, under the slot's root content manager, from which
        /// CreateResourceManager builds the bonus resource manager; defaults to "slot".
        /// </summary>
        protected readonly string _scatterContentManagerId;
        protected readonly List<string> _freeSpinTypes;
        /// <summary>
        /// The one runner for every action chain built here; OnBonusStarted and PlayBonuses each
        /// replace its Action and call Start, and WaitActivator polls the same Action.
        /// </summary>
        private ActionActivator _activator;
        private ServiceContainer _container;
        
        /// <summary>
        /// Obtained with an "as" cast from the slot game engine provider, so it is null when the
        /// engine is another type; every reel position, entity and animation call goes through it.
        /// </summary>
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        private IGameResourcesProvider _gameResourceProvider;
        /// <summary>
        /// Root game node; frame nodes, popups, flight scenes and the bonus wheel are found under
        /// it or attached to it.
        /// </summary>
        private Node _gameNode;
        /// <summary>
        /// Jackpot popup whose state is switched to a prize view name ("Grand", "Royal" and so on)
        /// and whose "total_win_text" nodes show the prize value.
        /// </summary>
        private Node _jp_popup;
        /// <summary>
        /// Popup played once at bonus start, through its "anim" state, when no frame already has a
        /// selected button at its position.
        /// </summary>
        private Node _floatinTextPopup;
        /// <summary>
        /// Spin button on the bonus wheel; touch is turned off on click and turned back on only
        /// after a big-wheel prize has played out.
        /// </summary>
        private ButtonNode _spinBtn;
        
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Backing field for TotalWinController, filled on first use rather than in the
        /// constructor.
        /// </summary>
        protected ITotalWinController _totalWinController;
        private reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        private IFadeReelsProvider _fadeReelsProvider;
        private SlotSession _slotSession;

        /// <summary>
        /// Source of the random states and credit amounts shown on wheel items and level-2 icons;
        /// these values are not taken from the server response.
        /// </summary>
        private Random _rnd = new Random();
        /// <summary>
        /// The six states a wheel item can be given in BuildWheelShowAction, drawn at random so
        /// that no two items in a row match.
        /// </summary>
        private List<string> _states = new List<string>
        {
            "Mini",
            "Minor",
            "Major",
            "Royal",
            "Grand",
            "Credit"
        };

        /// <summary>
        /// Prize views that open the jackpot popup after a big-wheel spin, and only when the
        /// current response is in free spins named "FG4"; "Credit" is left out, so credit landings
        /// skip the popup.
        /// </summary>
        private List<string> _jpStates = new List<string>
        {
            "Mini",
            "Minor",
            "Major",
            "Royal",
            "Grand"
        };
        
        /// <summary>
        /// Bonus wheel scene loaded in the constructor, holding "item_0" to "item_16",
        /// "item_final", "wheel", "brilliant_wheel", the spin button and its text.
        /// </summary>
        private Node _bonusWheel;
        private bool _spinClicked;
        /// <summary>
        /// Regular-spin sound model; its "collect" and "move_brilliant" instances are stopped and
        /// then played so that a sound already running starts over.
        /// </summary>
        private readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Resolves the controller from the container the first time it is read and caches it, so
        /// later reads skip the lookup; every on-screen total-win update goes through this
        /// property.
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

        /// <summary>
        /// Wires the wheel scene into the machine, sets the draw order of the overlays, and hooks
        /// the spin button and the bonus-exit cleanup. The nodes "jp_popup", "frames_floating_txt"
        /// and "machineHolder" must exist under the game node before this runs.
        /// </summary>
        public Game149ScatterGameProvider(ServiceContainer container, IHierarchicContentManager cm, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, "scatter", gameTypes, externalScenesIds, hideSlot, hideHud, gameTypeToBonusId)
        {
            _scatterContentManagerId = scatterContentManagerId;
            _slotSession = container.GetService<SlotSession>();
            _freeSpinTypes = freeSpinTypes;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _jp_popup = _gameNode.FindById("jp_popup");
            _floatinTextPopup = _gameNode.FindById("frames_floating_txt");
            // The activator is driven by the game node's frame pulse, so queued actions advance
            // with the game's frame updates.
            _activator = new ActionActivator(_gameNode.FramePulse);
            _container = container;
            // The wheel is drawn at 40, the jackpot popup at 41 and the floating text at 42, so
            // both popups show above the wheel and the floating text above the jackpot popup.
            _bonusWheel = cm.Load<Node>("scene.scene");
            _bonusWheel.DrawOrder = 40;
            _jp_popup.DrawOrder = _bonusWheel.DrawOrder + 1;
            _floatinTextPopup.DrawOrder = _jp_popup.DrawOrder + 1;
            
            // The wheel is attached as a child of the first child of "machineHolder"; First throws
            // when that node has no children.
            _gameNode.FindById("machineHolder").Children.First().AddChild(_bonusWheel);
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            
            _spinBtn = _bonusWheel.FindById<ButtonNode>("spinBtn");
            // The click turns touch off before sending, so a second tap cannot send another
            // selection. Touch comes back when CollectBigWheelPrizes finishes its last step.
            _spinBtn.Clicked += () => 
            {
                _spinBtn.IsTouchable = false;
                // The same BtnSet selection, index 0 and server index 0, that is sent on its own
                // when no wheel spins remain, so a manual spin and an automatic request reach the
                // server in the same shape.
                SelectionArgs selectionArgs = new SelectionArgs("BtnSet", SelectAction.SendIndex, 0);
                selectionArgs.ServerIndex = 0;
                BonusGame.SendToServer(selectionArgs);
            };

            // Each "as" cast yields null rather than throwing when the registered service is
            // another type; later calls on these fields depend on the casts succeeding.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

            // After the bonus state exits, icons of type "PayingSpecSymbol" are removed from the
            // response's win positions, so the following win presentation does not treat them as
            // winning icons.
            _gameStateMachine.Bonus.Exited += () => 
            {
                if (_gameStateMachine.CurrentResponse.WinPositions != null)
                {
                    _gameStateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, new string[] { "PayingSpecSymbol" });
                }
            };
        }

        /// <summary>
        /// Builds the bonus resource manager from the scatter content manager, looked up by id
        /// under the slot's root content manager, together with the game's display configuration.
        /// </summary>
        public override IResourceManager CreateResourceManager(string bonusId = "")
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            IDisplayConfiguration displayConfiguration = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;

            return new BonusResourceManager(slotContentManagerProvider.GetRootContentManager().GetById(_scatterContentManagerId), displayConfiguration);
        }
        
        /// <summary>
        /// The scatter mini-game service gets the container, the slots API service and the session
        /// holder, all resolved at call time.
        /// </summary>
        public override IMiniGameService CreateMiniGameService()
        {
            return new ScatterService(Container, Container.GetService<ISlotsApiService>(), Container.GetService<ISessionHolder>());
        }

        /// <summary>
        /// Configs come from the slot's config content manager; GetConfigTemplate supplies the file
        /// name.
        /// </summary>
        public override IHierarchicContentManager CreateConfigManager()
        {
            ISlotContentManagerProvider slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            return slotContentManagerProvider.GetConfigContentManager();
        }

        /// <summary>
        /// The bonus response this provider presents is the scatter info of the spin response
        /// currently held by the state machine.
        /// </summary>
        public override IBonusResponse BonusResponse => StateMachine.CurrentResponse.ScatterInfo;

        /// <summary>
        /// Builds and starts the opening chain: add the bonus total to the totals, reveal frames by
        /// collect level, optionally play the floating text, replay earlier selections, then either
        /// request the next selection or show the wheel. Everything except the first state reset
        /// and the draw-order changes runs later through the activator.
        /// </summary>
        protected override void OnBonusStarted()
        {
            // Returns the "fade_static_icons" node to its "default" state as soon as the bonus
            // starts.
            _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
            // The draw-order provider is optional; when it is missing, the logo, HUD and scatter
            // keep their layering.
            var provider = Container.GetService<DynamicDrawOrdersProvider>();
            if (provider != null)
            {
                provider.ShowLogoUnderScatter();
                provider.ShowHudUnderScatter();
                provider.ShowScatterUnderContests();
            }

            // Each action list here starts with a zero-length step, so a sequence always has at
            // least one step even when no other step is added.
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            
            // Runs inside the chain, not at build time. Example: a free-spin total of 100 and a
            // bonus result totalWin of 40 make both totals grow by 40 and show 140 over 600 ms; a
            // free-spin total of 0 shows nothing.
            actions.Add(new FuncIntervalAction(() => 
            {
                var freeSpinsInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
                freeSpinsInfo.TotalWin = freeSpinsInfo.TotalWin + BonusGame.BonusResponse.result.totalWin;
                _gameStateMachine.CurrentResponse.TotalWin += BonusGame.BonusResponse.result.totalWin;
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value != 0)
                    TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, 600);
            }));
            
            // Frames are built from "Frame" groups, plus "FrameOverfilled" groups whose first
            // position no "Frame" group uses. Example: Frame at 3 and FrameOverfilled at 3 and 8
            // leave frames at 3 and 8.
            List<SpecialSymbolGroup> framesList = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Frame").ToList();
            
            var overfilledFrames = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "FrameOverfilled").ToList();
            foreach (var gr in overfilledFrames)
            {
                if (framesList.All(x => x.FirstPosition != gr.FirstPosition))
                {
                    framesList.Add(gr);
                }
            }
            
            // Sorts row by row, then reel by reel inside a row, using the first position. Example
            // with 5 reels: position 7 is row 1, reel 2 and position 3 is row 0, reel 3, so 3
            // comes before 7. A group with no positions sorts as position 0.
            framesList.Sort((x, y) => {
                var xPositionReelPosition = x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount;
                var xPositionLinePosition = x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount;
                
                var yPositionReelPosition = y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount;
                var yPositionLinePosition = y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount;

                if ((int)xPositionLinePosition > (int)yPositionLinePosition)
                {
                    return 1;
                }
                
                if ((int)xPositionLinePosition < (int)yPositionLinePosition)
                {
                    return -1;
                }
                
                if ((int)yPositionLinePosition == (int)xPositionLinePosition)
                {
                    if ((int)xPositionReelPosition > (int)yPositionReelPosition)
                    {
                        return 1;
                    }
                    
                    if ((int)xPositionReelPosition < (int)yPositionReelPosition)
                    {
                        return -1;
                    }
                    return 0;
                }

                return 0;
            });

            // One bucket for each collect level 0 to 3. All level-0 frames play one after another,
            // then all level-1 frames, and so on, each bucket in the row order from the sort.
            List<AbstractAction> frame1State = new List<AbstractAction>();
            frame1State.Add(new EmptyIntervalAction(0));
            List<AbstractAction> frame2State = new List<AbstractAction>();
            frame2State.Add(new EmptyIntervalAction(0));
            List<AbstractAction> frame3State = new List<AbstractAction>();
            frame3State.Add(new EmptyIntervalAction(0));
            List<AbstractAction> frame4State = new List<AbstractAction>();
            frame4State.Add(new EmptyIntervalAction(0));
            // Cleared by any frame that has a selected button at its position; when cleared, the
            // floating-text popup and the 500 ms pause after the frames are both skipped.
            bool needPlaySound = true;

            foreach (var frame in framesList)
            {
                List<AbstractAction> actonsArray = new List<AbstractAction>();
                int reel = _reelEngine.GetReelByPosition(frame.FirstPosition);
                int line = _reelEngine.GetLineByPosition(frame.FirstPosition);
                // The first stopped entity at the frame's first position is the icon that gets its
                // id changed and its animation set below.
                var entity = _reelEngine.GetReelStopedEntities(frame.FirstPosition).FirstOrDefault();
                var frame_node = _gameNode.FindById($"frame_{frame.FirstPosition}");
                
                // Selected buttons of type "PB", "PWB" or "PSWB"; null when the current round has
                // no selected buttons, which the checks below treat as "no button here".
                List<IRoundButton> creditButtons = BonusGame.BonusResponse.currentRound.selectedButtons?.Where(b => b.type == "PB" || b.type == "PWB" || b.type == "PSWB").ToList();
                // The position is rebuilt from reel and line so it can be compared with the index
                // of a selected button.
                int pos = _reelEngine.GetPosition(reel, line);
                // Level 0: the icon gets id 20 and starts "pearl_0", or "pearl_0_show" when a
                // button was chosen at this position. The 300 ms hold before settling on that
                // state is added only when no button is there.
                if(frame.CollectCount == 0)
                {
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        Game141.Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 20);
                        Game141.Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                        
                        // The check runs when the step plays, but creditButtons and pos are fixed
                        // when the chain is built, so it gives the same result as the check
                        // outside the lambda.
                        if (creditButtons == null || creditButtons.All(x => x.index != pos))
                        {
                            _reelEngine.StartAnimation(entity, $"pearl_{0}");
                        }
                        else
                        {
                            _reelEngine.StartAnimation(entity, $"pearl_{0}_show");
                        }
                    }));
                
                    if (creditButtons == null || creditButtons.All(x => x.index != pos))
                    {
                        actonsArray.Add(new EmptyIntervalAction(300));
                    }
                    else
                    {
                        needPlaySound = false;
                    }
                    
                    // Settles the icon on the same state whose animation just played, so it stays
                    // in that state after the animation.
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        if (creditButtons == null || creditButtons.All(x => x.index != pos))
                        {
                            _reelEngine.SwitchIconToState(entity, $"pearl_{0}");
                        }
                        else
                        {
                            _reelEngine.SwitchIconToState(entity, $"pearl_{0}_show");
                        }
                    }));
                }
                
                // Level 1 follows the level-0 steps, using the "pearl_1" states and entity id 20.
                if(frame.CollectCount == 1)
                {
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        Game141.Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 20);
                        Game141.Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                        
                        if (creditButtons == null || creditButtons.All(x => x.index != pos))
                        {
                            _reelEngine.StartAnimation(entity, $"pearl_{1}");
                        } 
                        else
                        {
                            _reelEngine.StartAnimation(entity, $"pearl_{1}_show");
                        }
                    }));
                    
                    if (creditButtons == null || creditButtons.All(x => x.index != pos))
                    {
                        actonsArray.Add(new EmptyIntervalAction(300));
                    }
                    else
                    {
                        needPlaySound = false;
                    }
                    
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        if (creditButtons == null || creditButtons.All(x => x.index != pos))
                        {
                            _reelEngine.SwitchIconToState(entity, $"pearl_{1}");
                        }
                        else
                        {
                            _reelEngine.SwitchIconToState(entity, $"pearl_{1}_show");
                        }
                    }));
                }

                // Level 2 uses entity id 21 and shows a random credit amount. Example: a draw of
                // 3, a bet of 2 and 20 lines show 120. The "show_wheel" state is set only when no
                // button is at this position; a selected icon is left in the animation that
                // CollectSmallWheelPrizes stops.
                if (frame.CollectCount == 2)
                {
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        Game141.Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 21);
                        Game141.Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);

                        Game141.Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity, NumberFormatter.FormatLongCoins1K(_rnd.Next(1,6) * _slotSession.CurrentBet.Bet * _slotSession.CurrentLine, false, 0), null, "icon_txt");
                        _reelEngine.StartAnimation(entity, "show_wheel");
                    }));
                    
                    if (creditButtons == null || creditButtons.All(x => x.index != pos))
                    {
                        actonsArray.Add(new EmptyIntervalAction(300));
                    }
                    else
                    {
                        needPlaySound = false;
                    }
                    
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        if (creditButtons == null || creditButtons.All(x => x.index != pos))
                        {
                            _reelEngine.SwitchIconToState(entity, "show_wheel");
                        }
                    }));
                }
                
                // Level 3 follows the level-0 steps, using the "pearl_3" states and entity id 20.
                // BuildDiamondCollectAction later picks out these same frames.
                if(frame.CollectCount == 3)
                {
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        Game141.Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 20);
                        Game141.Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                        
                        if (creditButtons == null || creditButtons.All(x => x.index != pos))
                        {
                            _reelEngine.StartAnimation(entity, $"pearl_{3}");
                        }
                        else
                        {
                            _reelEngine.StartAnimation(entity, $"pearl_{3}_show");
                        }
                    }));
                    
                    if (creditButtons == null || creditButtons.All(x => x.index != pos))
                    {
                        actonsArray.Add(new EmptyIntervalAction(300));
                    }
                    else
                    {
                        needPlaySound = false;
                    }
                    
                    actonsArray.Add(new FuncIntervalAction(() => 
                    {
                        if (creditButtons == null || creditButtons.All(x => x.index != pos))
                        {
                            _reelEngine.SwitchIconToState(entity, $"pearl_{3}");
                        }
                        else
                        {
                            _reelEngine.SwitchIconToState(entity, $"pearl_{3}_show");
                        }
                    }));
                }
                

                // A frame whose collect count is not 0 to 3 builds no steps and goes into no
                // bucket, so it is not revealed.
                switch (frame.CollectCount)
                {
                    case 0:
                        frame1State.Add(new Pulse.Actions.SequenceAction(actonsArray));
                        break;
                    case 1:
                        frame2State.Add(new Pulse.Actions.SequenceAction(actonsArray));
                        break;
                    case 2:
                        frame3State.Add(new Pulse.Actions.SequenceAction(actonsArray));
                        break;
                    case 3:
                        frame4State.Add(new Pulse.Actions.SequenceAction(actonsArray));
                        break;
                }    
            }

            // The wait matches the length of the popup's "anim" enter action, read when the chain
            // is built, so the popup returns to "default" only after its animation has played.
            if (needPlaySound)
            {
                actions.Add(new SequenceAction(new AbstractAction[]
                {
    
                    new FuncIntervalAction(() => 
                    {
                        _floatinTextPopup.StateMachine.SwitchToState("anim");
                    }),
                    new EmptyIntervalAction((_floatinTextPopup.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() => 
                    {
                        _floatinTextPopup.StateMachine.SwitchToState("default");
                    })
                }));
            }
            
            // The four level buckets run one after another, so every frame of a level finishes
            // before the next level starts.
            actions.Add(new SequenceAction(frame1State));
            actions.Add(new SequenceAction(frame2State));
            actions.Add(new SequenceAction(frame3State));
            actions.Add(new SequenceAction(frame4State));

            if (needPlaySound && framesList.Count != 0)
            {
                actions.Add(new EmptyIntervalAction(500));
            }
            
            // RestoreBonuses is passed as a delegate rather than called here, so the earlier
            // selections are replayed after the frame reveals in the chain.
            actions.Add(new LazyAction(RestoreBonuses));

            // When the round is unfinished and no wheel spins remain, the next selection is
            // requested automatically. Otherwise the wheel, when a Prize3WheelsRemains group is
            // present, is shown and the round waits for the spin button.
            if (!BonusGame.BonusResponse.BonusFinished && (BonusGame.BonusResponse.result.SpecGroups == null ||
                !BonusGame.BonusResponse.result.SpecGroups.Any(g => g.Type == "Prize3WheelsRemains")))
            {
                actions.Add(new FuncIntervalAction(() => 
                {
                    SelectionArgs selectionArgs = new SelectionArgs("BtnSet", SelectAction.SendIndex, 0);
                    selectionArgs.ServerIndex = 0;
                    BonusGame.SendToServer(selectionArgs);
                }));    
            }
            else
            {
                // Covers both the finished round and the unfinished round with wheel spins left; a
                // wheel is shown only when a "Prize3WheelsRemains" group is present, and then
                // always as a first show with its collect count as the spin number.
                var group = BonusGame.BonusResponse.result.SpecGroups?.FirstOrDefault(g => g.Type == "Prize3WheelsRemains");
                if (group != null)
                    actions.Add(new SequenceAction(new AbstractAction[]
                    {
                        BuildWheelShowAction(group.CollectCount.Value, true)
                    }));
            }

            // Replaces whatever chain the activator held and starts this one from its first step.
            _activator.Action = new SequenceAction(new AbstractAction[]
            {
                new SequenceAction(actions),
            });
            
            _activator.Start();
        }
        
        /// <summary>
        /// Replays selections the current round already holds with no delays and no total updates:
        /// "PB" buttons as credit prizes and "PWB" buttons as small wheels without popups, both
        /// running alongside fade removal. "PSWB" buttons are not replayed here.
        /// </summary>
        public AbstractAction RestoreBonuses()
        {
            // With no selections there is nothing to replay, so a zero-length step keeps the
            // calling chain moving.
            if (BonusGame.BonusResponse.currentRound.selectedButtons == null)
            {
                return new EmptyIntervalAction(0); 
            }
            
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => 
            {
                _fadeReelsProvider.EnableFade(false);
            }));

            // Filtering by type splits the buttons into the list each collector expects; each
            // collector receives only buttons of its own kind.
            var creditPrizes = BonusGame.BonusResponse.currentRound.selectedButtons.Where(b => b.type == "PB").ToList();
            var wheelPrizes = BonusGame.BonusResponse.currentRound.selectedButtons.Where(b => b.type == "PWB").ToList();
            
            actions.Add(new SequenceAction(new AbstractAction[] 
            {
                CollectCreditPrizes(creditPrizes, isRestore: true)
            }));

            actions.Add(new SequenceAction(new AbstractAction[] 
            {
                CollectSmallWheelPrizes(wheelPrizes, false, true)
            }));

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Plays the latest selection result. Only the first selected button's type picks the
        /// collector, and the whole list goes to it. After that come the diamond collect (first
        /// wheel spin only), the wheel show, a 500 ms pause, and an automatic request when the
        /// round continues without wheel spins.
        /// </summary>
        public async Task PlayBonuses()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(() => 
            {
                _fadeReelsProvider.EnableFade(false);
            }));
            
            // FirstOrDefault returns null for an empty list, and reading its type then throws, so
            // at least one selected button is expected here.
            if (BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().type == "PB")
            {
                actions.Add(new SequenceAction(new AbstractAction[] 
                {
                    CollectCreditPrizes(BonusGame.BonusResponse.currentRound.selectedButtons)
                }));
            }

            if (BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().type == "PWB")
            {
                actions.Add(new SequenceAction(new AbstractAction[] 
                {
                    CollectSmallWheelPrizes(BonusGame.BonusResponse.currentRound.selectedButtons)
                }));
            }

            if (BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().type == "PSWB")
            {
                actions.Add(new SequenceAction(new AbstractAction[] 
                {
                    CollectBigWheelPrizes(BonusGame.BonusResponse.currentRound.selectedButtons)
                }));
            }

            if (!BonusGame.BonusResponse.BonusFinished)
            {
                if (BonusGame.BonusResponse.result.SpecGroups != null && BonusGame.BonusResponse.result.SpecGroups.Any(g => g.Type == "Prize3WheelsRemains"))
                {
                    var group = BonusGame.BonusResponse.result.SpecGroups.FirstOrDefault(g => g.Type == "Prize3WheelsRemains");
                    // The diamond flight from level-3 frames to the brilliant holder plays only
                    // when the group's subtype is "firstWheelSpin"; later spins go straight to the
                    // wheel show.
                    if (group.SubType == "firstWheelSpin")
                    {
                        actions.Add(new SequenceAction(new AbstractAction[]
                        {
                            BuildDiamondCollectAction(group.CollectCount.Value)
                        }));    
                    }
                    // The same subtype decides whether the wheel show fills all twelve items or
                    // only items 5 to 11.
                    bool isFirstShow = group.SubType != null && group.SubType == "firstWheelSpin";
                    actions.Add(new SequenceAction(new AbstractAction[]
                    {
                        BuildWheelShowAction(group.CollectCount.Value, isFirstShow)
                    }));
                }
            }
            
            actions.Add(new EmptyIntervalAction(500));

            // The closing step checks BonusFinished and the spec groups when it runs, after all
            // collect animations. It uses the same condition as OnBonusStarted to decide whether
            // to request the next selection on its own.
            _activator.Action = new SequenceAction(new AbstractAction[]
            {
                new SequenceAction(actions),
                new FuncIntervalAction(() => 
                {
                    if (!BonusGame.BonusResponse.BonusFinished && (BonusGame.BonusResponse.result.SpecGroups == null ||
                                                                  !BonusGame.BonusResponse.result.SpecGroups.Any(g => g.Type == "Prize3WheelsRemains")))
                    {
                        SelectionArgs selectionArgs = new SelectionArgs("BtnSet", SelectAction.SendIndex, 0);
                        selectionArgs.ServerIndex = 0;
                        BonusGame.SendToServer(selectionArgs);
                    }
                })
            });
            
            _activator.Start();
        }

        /// <summary>
        /// Completes once the activator's current action reports IsDone, or at once when there is
        /// no activator or action. The wait runs on a thread-pool thread and checks IsDone
        /// repeatedly with no pause in between.
        /// </summary>
        public async Task WaitActivator()
        {
            await Task.Run(() => 
            {
                while(_activator != null && _activator.Action != null && !_activator.Action.IsDone)
                {
                    
                }
            });
        }

        /// <summary>
        /// Three phases run in order: each button's pearl reveal one after another followed by a
        /// hold, then every coin flight to the footer at once with the collect sound, then one
        /// total update for the sum. With isRestore all waits become 0, and the reveals, flights,
        /// sound and total update are left out.
        /// </summary>
        private AbstractAction CollectCreditPrizes(List<IRoundButton> selectedButtons, bool isRestore = false)
        {
            List<AbstractAction> parallelActions = new List<AbstractAction>();
            parallelActions.Add(new EmptyIntervalAction(0));
            
            List<AbstractAction> sequenceActions = new List<AbstractAction>();
            sequenceActions.Add(new EmptyIntervalAction(0));
            
            // 300 ms holds each reveal before its state is settled, and 700 ms separates the last
            // reveal from the flights; on restore both are 0.
            int duration = isRestore ? 0 : 300;
            int awaitDuration = isRestore ? 0 : 700; 
            
            foreach (var selectedButton in selectedButtons)
            {
                List<AbstractAction> collectActionsArray = new List<AbstractAction>();
                collectActionsArray.Add(new EmptyIntervalAction(0));
                
                var pos = selectedButton.index;
                
                int reel = _reelEngine.GetReelByPosition(pos);
                int line = _reelEngine.GetLineByPosition(pos);
                // The level is the collect count of the "Frame" group whose first position matches
                // the button, or else of the matching "FrameOverfilled" group; it picks the
                // "pearl_{level}_show" animation.
                int level = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Frame" && g.Positions.FirstOrDefault() == pos) ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Frame" && g.Positions.FirstOrDefault() == pos).CollectCount.Value : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FrameOverfilled" && g.Positions.FirstOrDefault() == pos).CollectCount.Value;
                
                Node frame_node = _gameNode.FindById($"frame_{pos}");
                
                // The button's totalValue is attached to the icon's "icon_txt" through an
                // IconValue component marked NeedUpdate. This happens on restore too, so a
                // restored icon still carries its value.
                MultiSceneIconValueDescription iconValueDescription = new MultiSceneIconValueDescription("icon_txt", selectedButton.totalValue, pos, "");
                
                var entity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();
                
                entity.AddComponent("IconValue", iconValueDescription);
                entity.AddComponent("NeedUpdate", true);
                
                if (!isRestore)
                {
                    collectActionsArray.Add(
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(entity, $"pearl_{level}_show");
                        }));
                    
                    collectActionsArray.Add(new EmptyIntervalAction(duration));

                    collectActionsArray.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.SwitchIconToState(entity, $"pearl_{level}_show");
                    }));
                }

                sequenceActions.Add(new Pulse.Actions.SequenceAction(collectActionsArray));
            }

            sequenceActions.Add(new EmptyIntervalAction(awaitDuration));

            // Running sum of totalValue. Example: buttons of 10 and 25 give flights built with 10
            // and then 35, and the end step adds 35 to both totals.
            double win = 0;
            foreach (var selectedButton in selectedButtons)
            {
                win = win + selectedButton.totalValue;
                if (!isRestore)
                {
                    List<AbstractAction> winActions = new List<AbstractAction>();
                    int pos = selectedButton.index;
                    winActions.Add(BuildCollectAction(pos, selectedButton.value, win));
                    parallelActions.Add(new SequenceAction(winActions));
                
                }
            }

            // Stopping before playing starts the "collect" sound over if it is already playing;
            // the sound plays alongside the flights.
            if (!isRestore)
                parallelActions.Add(new FuncIntervalAction( () => 
                {
                    _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                    _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                }));

            List<AbstractAction> endActions = new List<AbstractAction>();
            // Adds the whole credit sum once, after every flight has finished, to the free-spin
            // total and the response total, and animates the total-win display over 350 ms.
            endActions.Add(new FuncIntervalAction(() => 
            {
                if (!isRestore)
                {
                    var freeSpinsInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
                    freeSpinsInfo.TotalWin = freeSpinsInfo.TotalWin + win;
                    _gameStateMachine.CurrentResponse.TotalWin += win;
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, win, 350);
                }
            }));
            
            var action = new SequenceAction(new AbstractAction[]
            {
                new SequenceAction(sequenceActions),
                new ParallelAction(parallelActions),
                new SequenceAction(endActions)
            });
            
            return action;
        }
        
        /// <summary>
        /// Each selected button gets its own sequence, and all sequences run in parallel. Each one
        /// shows the final value, plays the button's view animation, then either flies a coin
        /// ("Credit") or opens the jackpot popup, and adds that button's value to the totals.
        /// Restore mode skips the waits, the totals and, through showPopup false, the popup.
        /// </summary>
        private AbstractAction CollectSmallWheelPrizes(List<IRoundButton> selectedButtons, bool showPopup = true, bool isRestore = false)
        {
            List<AbstractAction> parallelActions = new List<AbstractAction>();
            parallelActions.Add(new EmptyIntervalAction(0));
            
            int duration = isRestore ? 0 : 300;
            int awaitDuration = isRestore ? 0 : 350;
            // The animation suffix depends on how many level-2 "Frame" groups the response holds:
            // more than 10 gives 0, 6 to 10 gives 1, otherwise 2. Example: 7 such frames and view
            // "Minor" play "Minor_1". A missing collect count counts as 0, so the group is not
            // counted.
            int sequence = 2;
            if (_gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(g => g.Type == "Frame" && g.CollectCount.GetValueOrDefault() == 2)?.ToList()?.Count > 10)
                sequence = 0;
            else if (_gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(g => g.Type == "Frame" && g.CollectCount.GetValueOrDefault() == 2)?.ToList()?.Count > 5)
                sequence = 1;
            else
                sequence = 2;
            
            foreach (var selectedButton in selectedButtons)
            {
                List<AbstractAction> collectActionsArray = new List<AbstractAction>();
                collectActionsArray.Add(new EmptyIntervalAction(0));
                
                var pos = selectedButton.index;
                
                int reel = _reelEngine.GetReelByPosition(pos);
                int line = _reelEngine.GetLineByPosition(pos);
                int level = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Frame" && g.Positions.FirstOrDefault() == pos) ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Frame" && g.Positions.FirstOrDefault() == pos).CollectCount.Value : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FrameOverfilled" && g.Positions.FirstOrDefault() == pos).CollectCount.Value;

                Node frame_node = _gameNode.FindById($"frame_{pos}");
                
                var entity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();

                // The animation length minus 300 ms, which together with the 300 ms hold below
                // adds up to the whole animation. Example: an 1800 ms animation waits 300 + 1500
                // ms. On restore the wait is 0.
                var timer = isRestore ? 0 : _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, $"{selectedButton.view}_{sequence}") - 300;

                collectActionsArray.Add(
                    new FuncIntervalAction(() =>
                    {
                        // Every "final_txt" node in the icon shows the button's totalValue before
                        // the reveal animation starts.
                        var iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        var bitmapUI = iconNode.FindAllById<BitmapTextNode>("final_txt");
                        foreach (var node in bitmapUI)
                        {
                            node.Text = NumberFormatter.FormatLongCoins1K(selectedButton.totalValue, false, 0);
                        }
                        
                        // The "show_wheel" animation left running by the level-2 reveal is stopped
                        // first. Then the view animation starts, or "fast_{view}" on restore.
                        _reelEngine.StopAnimation(entity, "show_wheel");
                        _reelEngine.StartAnimation(entity, isRestore ? $"fast_{selectedButton.view}" : $"{selectedButton.view}_{sequence}");
                    }));

                collectActionsArray.Add(new EmptyIntervalAction(duration));

                collectActionsArray.Add(new EmptyIntervalAction(timer));

                // After the wait, the same animation is started again, so the icon is in that
                // animation when the popup or coin flight begins.
                collectActionsArray.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(entity, isRestore ? $"fast_{selectedButton.view}" : $"{selectedButton.view}_{sequence}");
                }));

                if (showPopup)
                {
                    // A "Credit" view flies a coin to the footer with the collect sound. Any other
                    // view opens the jackpot popup in the state named after the view and waits for
                    // that state's enter action.
                    if (selectedButton.view == "Credit")
                    {
                        collectActionsArray.Add(new ParallelAction(new AbstractAction[]
                        {
                                BuildCollectAction(pos, selectedButton.totalValue, selectedButton.totalValue),
                                new FuncIntervalAction( () => 
                                {
                                    _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                                    _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                                })
                        }));
                    }
                    else
                    {
                        collectActionsArray.Add(new FuncIntervalAction(() =>
                        {
                            List<BitmapTextNode> bitmapUI = _jp_popup.FindAllById<BitmapTextNode>("total_win_text");
                            foreach (var node in bitmapUI)
                            {
                                node.Text = NumberFormatter.Format(selectedButton.totalValue, 2);
                            }
                            
                            // Switching the popup to the view name picks which jackpot is shown.
                            // The personal jackpot counter is reset at index 4 for "Grand" and 3
                            // for "Royal" when that service is registered; other views leave it
                            // alone.
                            _jp_popup.StateMachine.SwitchToState(selectedButton.view);
                            var counterProvider = Container.GetService<PersonalJackpotCounterProvider>();
                            switch (selectedButton.view)
                            {
                                case "Grand":
                                    counterProvider?.ResetJackpotValue(4);
                                    break;
                                case "Royal":
                                    counterProvider?.ResetJackpotValue(3);
                                    break;
                                default:
                                    break;
                            }
                        }));

                        collectActionsArray.Add(new EmptyIntervalAction((_jp_popup.StateMachine.FindStateById(selectedButton.view).EnterAction as AbstractIntervalAction).Duration));
                    }
                }

                // Each button adds its own totalValue to both totals at the end of its sequence.
                // Because the sequences run in parallel, the additions happen as each one
                // finishes.
                if (!isRestore)
                {
                    collectActionsArray.Add(new FuncIntervalAction(() => 
                    {
                        var freeSpinsInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
                        freeSpinsInfo.TotalWin = freeSpinsInfo.TotalWin + selectedButton.totalValue;
                        _gameStateMachine.CurrentResponse.TotalWin += selectedButton.totalValue;
                        TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, selectedButton.totalValue, 350);
                    }));    
                }
                
                // 350 ms closing hold for each button, 0 on restore.
                collectActionsArray.Add(new EmptyIntervalAction(awaitDuration));

                parallelActions.Add(new SequenceAction(collectActionsArray));
            }

            var action = new ParallelAction(parallelActions);
            
            return action;
        }
        
        /// <summary>
        /// Takes every level-3 frame, both "Frame" and "FrameOverfilled". Each one shows
        /// "pearl_3_show" for 500 ms, flies to "brilliant_holder", then switches the brilliant
        /// wheel to "show_brilliant" with spinCount on the spin button text. All frames run in
        /// parallel with one "move_brilliant" sound.
        /// </summary>
        private AbstractAction BuildDiamondCollectAction(int spinCount)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            List<SpecialSymbolGroup> framesList = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Frame" && g.CollectCount.GetValueOrDefault() == 3).ToList();
            List<SpecialSymbolGroup> overfilledFrames = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "FrameOverfilled" && g.CollectCount.GetValueOrDefault() == 3).ToList();
            framesList.AddRange(overfilledFrames);
            
            List<AbstractAction> parallelActions = new List<AbstractAction>();
            parallelActions.Add(new EmptyIntervalAction(0));
            
            foreach (var frame in framesList)
            {
                List<AbstractAction> _actions = new List<AbstractAction>();
                _actions.Add(new EmptyIntervalAction(0));
                
                var pos = frame.FirstPosition;
                
                int reel = _reelEngine.GetReelByPosition(pos);
                int line = _reelEngine.GetLineByPosition(pos);
                
                var entity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();
                var frame_node = _gameNode.FindById($"frame_{pos}");
                
                _actions.Add(new FuncIntervalAction(() => 
                {
                    _reelEngine.StartAnimation(entity, $"pearl_3_show");
                }));
                
                _actions.Add(new EmptyIntervalAction(500));

                _actions.Add(new FuncIntervalAction(() => 
                {
                    _reelEngine.SwitchIconToState(entity, $"pearl_3_show");
                }));
                
                _actions.Add(BuildFrameCollectAction(pos));
                
                _actions.Add(
                    new FuncIntervalAction(() =>
                    {
                        // Each frame sets the same state and text when its flight ends, so with
                        // several frames the later ones repeat the same values.
                        _bonusWheel.FindById("brilliant_wheel").StateMachine.SwitchToState("show_brilliant");
                        _bonusWheel.FindById<BitmapTextNode>("spin_btn_txt").Text = spinCount.ToString();
                    }));

                parallelActions.Add(new SequenceAction(_actions));
            }

            actions.Add(new ParallelAction(new List<AbstractAction>()
            {
                new ParallelAction(parallelActions),
                new SequenceAction(new List<AbstractAction>() 
                {
                    new FuncIntervalAction(() => 
                    {
                        _reelsSoundModel.GetSoundInstance("move_brilliant")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("move_brilliant")?.Play("");
                    })
                })
            }));
            
            var action = new SequenceAction(actions);
            return action;
        }

        /// <summary>
        /// Item states and credit texts are set right away while the action is built; only the
        /// spin-count text and the wheel's appearance are timed steps. A first show fills items 0
        /// to 11; otherwise items 0 to 4 keep what CollectBigWheelPrizes moved into them and only 5
        /// to 11 are drawn again.
        /// </summary>
        private AbstractAction BuildWheelShowAction(int spinCount, bool isFirstShow)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            
            string prevState = "";
            if(isFirstShow)
            {
                for(int i = 0; i < 12; i++)
                {
                    // Redraws until the state differs from the previous item's. With six states
                    // the loop ends, and no two neighbouring items drawn in one pass share a
                    // state.
                    string currentState = _states[_rnd.Next(_states.Count)];
                    while (currentState == prevState)
                    {
                        currentState = _states[_rnd.Next(_states.Count)];
                    } 
                    prevState = currentState;
                    _bonusWheel.FindById($"item_{i}").StateMachine.SwitchToState(currentState);
                    // A random credit amount. Example: a draw of 4, a bet of 5 and 10 lines show
                    // 200.
                    _bonusWheel.FindById($"item_{i}").FindById<BitmapTextNode>("wheel_credit_txt").Text = NumberFormatter.FormatLongCoins1K(_rnd.Next(2, 11) * _slotSession.CurrentBet.Bet * _slotSession.CurrentLine, false, 0);
                }
            }
            else
            {
                for(int i = 5; i < 12; i++)
                {
                    string currentState = _states[_rnd.Next(_states.Count)];
                    while (currentState == prevState)
                    {
                        currentState = _states[_rnd.Next(_states.Count)];
                    } 
                    prevState = currentState;
                    _bonusWheel.FindById($"item_{i}").StateMachine.SwitchToState(currentState);
                    _bonusWheel.FindById($"item_{i}").FindById<BitmapTextNode>("wheel_credit_txt").Text = NumberFormatter.FormatLongCoins1K(_rnd.Next(2, 11) * _slotSession.CurrentBet.Bet * _slotSession.CurrentLine, false, 0);
                }
            }
            
            
            // Items 12 to 16 copy the state and text of items 0 to 4, so the wheel's end matches
            // its start; this copy also runs when only items 5 to 11 were redrawn.
            _bonusWheel.FindById("item_12").StateMachine.SwitchToState(_bonusWheel.FindById("item_0").StateMachine.GetActiveStates().First().Id);
            _bonusWheel.FindById("item_12").FindById<BitmapTextNode>("wheel_credit_txt").Text = _bonusWheel.FindById("item_0").FindById<BitmapTextNode>("wheel_credit_txt").Text;
            _bonusWheel.FindById("item_13").StateMachine.SwitchToState(_bonusWheel.FindById("item_1").StateMachine.GetActiveStates().First().Id);
            _bonusWheel.FindById("item_13").FindById<BitmapTextNode>("wheel_credit_txt").Text = _bonusWheel.FindById("item_1").FindById<BitmapTextNode>("wheel_credit_txt").Text;
            _bonusWheel.FindById("item_14").StateMachine.SwitchToState(_bonusWheel.FindById("item_2").StateMachine.GetActiveStates().First().Id);
            _bonusWheel.FindById("item_14").FindById<BitmapTextNode>("wheel_credit_txt").Text = _bonusWheel.FindById("item_2").FindById<BitmapTextNode>("wheel_credit_txt").Text;
            _bonusWheel.FindById("item_15").StateMachine.SwitchToState(_bonusWheel.FindById("item_3").StateMachine.GetActiveStates().First().Id);
            _bonusWheel.FindById("item_15").FindById<BitmapTextNode>("wheel_credit_txt").Text = _bonusWheel.FindById("item_3").FindById<BitmapTextNode>("wheel_credit_txt").Text;
            _bonusWheel.FindById("item_16").StateMachine.SwitchToState(_bonusWheel.FindById("item_4").StateMachine.GetActiveStates().First().Id);
            _bonusWheel.FindById("item_16").FindById<BitmapTextNode>("wheel_credit_txt").Text = _bonusWheel.FindById("item_4").FindById<BitmapTextNode>("wheel_credit_txt").Text;

            // The spin count appears first, the wheel is switched to "show_wheel" after 1000 ms,
            // and a further 1000 ms lets it settle before the chain goes on.
            actions.Add(new FuncIntervalAction(() =>
            {
                _bonusWheel.FindById<BitmapTextNode>("spin_btn_txt").Text = spinCount.ToString();
            }));
            
            actions.Add(new EmptyIntervalAction(1000));

            actions.Add(new FuncIntervalAction(() =>
            {
                _bonusWheel.FindById("brilliant_wheel").StateMachine.SwitchToState("show_wheel");
            }));
            
            actions.Add(new EmptyIntervalAction(1000));
        
            return new SequenceAction(actions);
        }

        /// <summary>
        /// For each button, the landing segment "item_final" is set to the server's view and value
        /// right away. The steps then spin the wheel, add the prize to the totals, and shift the
        /// landed segment and its neighbours into items 0 to 4, so the next wheel show starts from
        /// where this spin stopped.
        /// </summary>
        private AbstractAction CollectBigWheelPrizes(List<IRoundButton> selectedButtons)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            foreach (var selectedButton in selectedButtons)
            {
                _bonusWheel.FindById("item_final").StateMachine.SwitchToState(selectedButton.view);
                _bonusWheel.FindById("item_final").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                    NumberFormatter.FormatLongCoins1K(selectedButton.totalValue, false, 0);
                actions.Add(new FuncIntervalAction(() => 
                {
                    // Puts the spin button in "dis" while the wheel plays its "spin" state; the
                    // wait after it lasts exactly as long as that state's enter action.
                    _spinBtn.StateMachine.SwitchToState("dis");
                    _bonusWheel.FindById("wheel").StateMachine.SwitchToState("spin");
                }));
                
                actions.Add(new EmptyIntervalAction((_bonusWheel.FindById("wheel").StateMachine.FindStateById("spin").EnterAction as AbstractIntervalAction).Duration));

                // The jackpot popup and counter reset happen only when the view is one of the five
                // jackpot names and the current response is in free spins named "FG4"; other
                // landings go straight to the totals.
                if (_jpStates.Contains(selectedButton.view) && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "FG4")
                {
                    actions.Add(new EmptyIntervalAction(200));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        List<BitmapTextNode> bitmapUI = _jp_popup.FindAllById<BitmapTextNode>("total_win_text");
                        foreach (var node in bitmapUI)
                        {
                            node.Text = NumberFormatter.Format(selectedButton.totalValue, 2);
                        }
                        
                        _jp_popup.StateMachine.SwitchToState(selectedButton.view);
                    }));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        var counterProvider = Container.GetService<PersonalJackpotCounterProvider>();
                        switch (selectedButton.view)
                        {
                            case "Grand":
                                counterProvider?.ResetJackpotValue(4);
                                break;
                            case "Royal":
                                counterProvider?.ResetJackpotValue(3);
                                break;
                            default:
                                break;
                        }
                    }));

                    // Holds the chain for the length of the popup state's enter action, so the
                    // totals change only after the jackpot popup has played.
                    actions.Add(new EmptyIntervalAction((_jp_popup.StateMachine.FindStateById(selectedButton.view).EnterAction as AbstractIntervalAction).Duration));
                }

                // Adds the prize's totalValue to the free-spin total and the response total, and
                // animates the display over 350 ms.
                actions.Add(new FuncIntervalAction(() => 
                {
                    var freeSpinsInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
                    freeSpinsInfo.TotalWin = freeSpinsInfo.TotalWin + selectedButton.totalValue;
                    _gameStateMachine.CurrentResponse.TotalWin += selectedButton.totalValue;
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, selectedButton.totalValue, 350);
                }));
                
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Items 0 to 4 take the states of items 7, 8, item_final, 9 and 10, which puts
                    // the landed segment at item_2; items 12 to 16 then copy 0 to 4 again so the
                    // end still matches the start.
                    _bonusWheel.FindById("item_0").StateMachine.SwitchToState(_bonusWheel.FindById("item_7").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_0").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_7").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_1").StateMachine.SwitchToState(_bonusWheel.FindById("item_8").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_1").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_8").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_2").StateMachine.SwitchToState(_bonusWheel.FindById("item_final").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_2").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_final").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_3").StateMachine.SwitchToState(_bonusWheel.FindById("item_9").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_3").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_9").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_4").StateMachine.SwitchToState(_bonusWheel.FindById("item_10").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_4").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_10").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_12").StateMachine.SwitchToState(_bonusWheel.FindById("item_0").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_12").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_0").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_13").StateMachine.SwitchToState(_bonusWheel.FindById("item_1").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_13").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_1").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_14").StateMachine.SwitchToState(_bonusWheel.FindById("item_2").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_14").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_2").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_15").StateMachine.SwitchToState(_bonusWheel.FindById("item_3").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_15").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_3").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    _bonusWheel.FindById("item_16").StateMachine.SwitchToState(_bonusWheel.FindById("item_4").StateMachine.GetActiveStates().First().Id);
                    _bonusWheel.FindById("item_16").FindById<BitmapTextNode>("wheel_credit_txt").Text =
                        _bonusWheel.FindById("item_4").FindById<BitmapTextNode>("wheel_credit_txt").Text;
                    
                    // A finished bonus hides the brilliant wheel; in every case the spin button is
                    // shown and made touchable again and the wheel returns to "default", ready for
                    // the next click.
                    if (BonusGame.BonusResponse.BonusFinished)
                    {
                        _bonusWheel.FindById("brilliant_wheel").StateMachine.SwitchToState("default");    
                    }
                    
                    _spinBtn.StateMachine.SwitchToState("show");
                    _spinBtn.IsTouchable = true;
                    _bonusWheel.FindById("wheel").StateMachine.SwitchToState("default");
                }));
            }

            var action = new SequenceAction(actions);
            return action;
        }

        /// <summary>
        /// Flies a "feature.scene" effect from the centre of the icon at iconPosition to
        /// "TotalWinHolder" in the footer over 400 ms. A new scene is loaded and added to the game
        /// node on every call and removed when the flight ends, and it is drawn above everything
        /// else. The win arguments are not read in this method.
        /// </summary>
        public AbstractAction BuildCollectAction(int iconPosition, double newWin, double newTotalWin)
        {
            Node footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            Node scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
            scene.DrawOrder = Int32.MaxValue;
            _gameNode.AddChild(scene);
            Node totalWinHolder = footer.FindById("TotalWinHolder");
            Node gameResourceHolder = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            var entity = _reelEngine.GetReelStopedEntities(iconPosition).FirstOrDefault();
            
            actions.Add(new FuncIntervalAction(() => 
            {
                scene.StateMachine.SwitchToState("anim");
            }));
            
            // The start point is the icon's position plus half a symbol (the icon's centre) plus
            // the animated-icons holder's offset. That is then scaled by the slot node's first
            // child and moved by its position. Example: (200,100) + (80,70) + (10,20) = (290,190);
            // at scale 0.5 and offset (100,50) that gives (245,145).
            var start = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) +
                        new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2,
                            _reelEngine.ReelConfig.SymbolSize.Y / 2) +
                        _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
            start = new Vector2D(start.X * gameResourceHolder.Children[0].TransformModel.Scale.X, start.Y * gameResourceHolder.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
            scene.TransformModel.Position = start;
            Vector2D end = totalWinHolder.GetWorldPosition();

            // A straight-line move from start to the holder's world position over 400 ms; each
            // interpolated value is written to the scene's position while the action runs.
            var _interpolation = new InterpolateIntervalAction<Vector2D>
            {
                Duration = 400,
                StartValue = start,
                EndValue = new Vector2D(end.X, end.Y),
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            _interpolation.ValueChange += (pos) =>
            {
                scene.TransformModel.Position = pos;
            };
            actions.Add(_interpolation);
            // The scene goes back to "default" and is removed at the end, so each call's scene
            // stays only for its own flight.
            actions.Add(new FuncIntervalAction(() => 
            {
                scene.StateMachine.SwitchToState("default");
                _gameNode.RemoveChild(scene);
            }));
            
            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Same flight as BuildCollectAction, but it ends at "brilliant_holder" in the game node
        /// rather than the footer's "TotalWinHolder", and it takes no win values;
        /// BuildDiamondCollectAction uses it for each level-3 frame.
        /// </summary>
        public AbstractAction BuildFrameCollectAction(int iconPosition)
        {
            Node scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
            scene.DrawOrder = Int32.MaxValue;
            _gameNode.AddChild(scene);
            Node frameHolder = _gameNode.FindById("brilliant_holder");
            Node gameResourceHolder = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            var entity = _reelEngine.GetReelStopedEntities(iconPosition).FirstOrDefault();
            
            actions.Add(new FuncIntervalAction(() => 
            {
                scene.StateMachine.SwitchToState("anim");
            }));
            
            // The start point is worked out the same way as in BuildCollectAction: the icon's
            // centre plus the holder offset, scaled and moved by the slot node's first child.
            var start = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) +
                        new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2,
                            _reelEngine.ReelConfig.SymbolSize.Y / 2) +
                        _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
            start = new Vector2D(start.X * gameResourceHolder.Children[0].TransformModel.Scale.X, start.Y * gameResourceHolder.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
            scene.TransformModel.Position = start;
            Vector2D end = frameHolder.GetWorldPosition();

            var _interpolation = new InterpolateIntervalAction<Vector2D>
            {
                Duration = 400,
                StartValue = start,
                EndValue = new Vector2D(end.X, end.Y),
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            _interpolation.ValueChange += (pos) =>
            {
                scene.TransformModel.Position = pos;
            };
            actions.Add(_interpolation);
            actions.Add(new FuncIntervalAction(() => 
            {
                scene.StateMachine.SwitchToState("default");
                _gameNode.RemoveChild(scene);
            }));
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// The mini-game id is appended to "scatter": id "2" gives "scatter2.json", and the default
        /// empty id gives "scatter.json".
        /// </summary>
        public override string GetConfigTemplate(string miniGameId = "")
        {
            return $"scatter{miniGameId}.json";
        }
        
        /// <summary>
        /// ProcessBonusResults runs first, so the free-spin check below can already see
        /// FreeSpinsInfo replaced by the bonus. Unless free spins have just "started", the
        /// response's TotalWin is set to the bonus result's totalWin. Bonus and scatter info, the
        /// "bonus" and "bonusWild" win icons and all win lines are then cleared before the state
        /// machine resumes.
        /// </summary>
        protected override async Task OnBonusFinishing()
        {
            ProcessBonusResults();
            if (StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            }
            StateMachine.CurrentResponse.BonusInfo = null;
            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, new string[] { "bonus", "bonusWild" });
            }
            StateMachine.CurrentResponse.WinLines = new List<Line>();
            StateMachine.CurrentResponse.ScatterInfo = null;
            StateMachine.Resume();
        }

        /// <summary>
        /// Appends the bonus result's spec groups to the current response, creating the list when
        /// there is none, so groups such as "Prize3WheelsRemains" stay with the spin. Free-spin
        /// info and rebuy info from the bonus replace the response's own only when the bonus
        /// supplies them.
        /// </summary>
        protected virtual void ProcessBonusResults()
        {
            if (BonusGame.BonusResponse?.result?.SpecGroups != null)
            {
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
                    StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                foreach (var bonusGroup in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(bonusGroup);
                }
            }

            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }
        }
    }
}
