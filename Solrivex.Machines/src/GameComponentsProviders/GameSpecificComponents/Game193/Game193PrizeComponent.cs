/*
 * Drives the animated prize board of a slot game. The board is a grid of 20 prize nodes laid out
 * as 4 columns by 5 rows, where holder index = row * 4 + column, plus 20 drop holders that act as
 * a staging copy while a column shifts down. CreatePrizesOnStartBaseGame has to run first, because
 * the other board methods read the prize node it attaches as the first child of each holder. The
 * show methods take prize types and values from the current spin response of the game state
 * machine. CollectPrizes and ExplodeBottomLine use up the bottom row (holders 16 to 19) and refill
 * columns from the top. Most public methods return a composed action instead of acting at once, so
 * work wrapped in FuncIntervalAction happens only when the caller runs it, while a few state
 * switches and text resets happen while the sequence is being built.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Scene;
using ReelEngine.GameComponents;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Entities;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game193
{
    /// <summary>
    /// Every collaborator comes from the service container in the constructor. Between calls, the
    /// board's contents live in the text and state of the scene nodes rather than in fields, so
    /// those nodes are the record of what each cell holds.
    /// </summary>
    public class Game193PrizeComponent : FlyActionHelper
    {
        /// <summary>
        /// Root scene node; every holder, backlight, popup and text node below is looked up by id
        /// under it.
        /// </summary>
        Node _gameNode;
        /// <summary>
        /// Assigned with as, so it is null unless the engine provider supplies a
        /// MultiSceneReelsEngineV2; the interpolation lambda and all reel queries go through it.
        /// </summary>
        readonly MultiSceneReelsEngineV2 _reelsEngine;

        readonly IReelSoundModel _reelsSoundModel;
        protected readonly IIconsSoundModel _iconSoundModel;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Resolved on first read and then cached in _totalWinController, so the provider is asked
        /// only once.
        /// </summary>
        ITotalWinController TotalWinController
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

        private ITotalWinController _totalWinController;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        protected readonly Machines.Slots.Common.BaseSlotSoundController _slotSoundController;
        private ISlotContentManagerProvider _slotContentManager;

        // Standalone components
        Node _prizes_stm;
        /// <summary>
        /// Collection popup; CollectPrizes moves it between a state from CollectPopupStates, the
        /// double state and default.
        /// </summary>
        Node _prize_collection_stm;
        /// <summary>
        /// Jackpot popup; its total_win_text child is filled before it switches to jackpot{type}.
        /// </summary>
        Node _jp_popups;
        Node _anim_landing_stm;
        /// <summary>
        /// Overlay whose anim state covers the icon swap in ShowExtraPrizeAnimation.
        /// </summary>
        Node _freespins_overlap;

        /// <summary>
        /// One generator shared by the placeholder fill and the extra-prize icons; Next(a, b)
        /// excludes b.
        /// </summary>
        System.Random _rnd = new System.Random();

        /// <summary>
        /// Supplies the current bet that scales placeholder credit values.
        /// </summary>
        protected readonly Machines.Slots.Common.SlotSession _slotSession;


        /// <summary>
        /// Services and nodes are resolved once here, so the game scene must already exist when the
        /// component is created.
        /// </summary>
        public Game193PrizeComponent(ServiceContainer container) : base(container)
        {
            _slotContentManager = container.GetService<ISlotContentManagerProvider>();
            _slotSession = container.GetService<Machines.Slots.Common.SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            _slotSoundController = container.GetService<Machines.Slots.Common.BaseSlotSoundController>();
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _prizes_stm = _gameNode.FindById("prizes_stm");
            _prize_collection_stm = _gameNode.FindById("prize_collection_stm");
            _jp_popups = _gameNode.FindById("jp_popups");
            _anim_landing_stm = _gameNode.FindById("anim_landing_stm");
            _freespins_overlap = _gameNode.FindById("freespins_overlap");

            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Replaces the inherited InterpolationFunction with a Hermite curve whose outer
            // vectors sit four symbol sizes beyond the ends. With a 100 by 100 symbol, start (200,
            // 500) and end (800, 500), the Y values match, so the call gets (0, 900) and (0, 100).
            // If the Y values differ, it gets horizontal vectors built from start.X + 400 and
            // end.X - 400.
            InterpolationFunction = (start, end, value) =>
            {
                float x1 = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4f; 
                float x2 = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4f; 

                float y1 = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4f; 
                float y2 = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4f; 
                
                // Exact float comparison: only an identical Y takes the vertical branch, and any
                // difference at all takes the horizontal one.
                if (start.Y == end.Y)
                {
                    return Vector2D.HermiteInterpolation(new Vector2D(0, y1), start, end, new Vector2D(0, y2), value);
                }

                return Vector2D.HermiteInterpolation(new Vector2D(x1, 0), start, end, new Vector2D(x2, 0), value);
             };
        }

        /// <summary>
        /// Runs only on the response where free spins start; otherwise it returns a zero-length
        /// action. It picks an icon for each inner cell, then swaps the drawn icons at the midpoint
        /// of the overlay animation so the change happens under the overlay.
        /// </summary>
        public AbstractAction ShowExtraPrizeAnimation()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            var iconMap = new Dictionary<int, int>();

            for (int i = 1; i < _reelsEngine.ReelConfig.ReelCount - 1; i++)
            {
                for (int j = 1; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    var pos = _reelsEngine.GetPosition(i, j);
                    // The upper bound is exclusive, so each cell gets 21 or 22.
                    var prizeIndex = _rnd.Next(21, 23);
                    (_gameNode.FindById($"scatter_stm_{pos}").StateMachine).SwitchToState($"icon_{prizeIndex}");
                    // The scatter state switch above happens now, while the sequence is built, not
                    // when it plays. iconMap keeps each choice so the later DrawableIndex step
                    // applies the same icon; Dictionary.Add throws if a position repeats.
                    iconMap.Add(pos, prizeIndex);
                }
            }

            actions.Add(new EmptyIntervalAction(1000));
            actions.Add(new FuncIntervalAction(() =>
            {
                _freespins_overlap.StateMachine.SwitchToState("anim");
            }));
            // The swap sits at the midpoint of the overlay's anim state, and the other half is
            // waited after it.
            actions.Add(new EmptyIntervalAction(_freespins_overlap.StateMachine.GetStateDuration("anim") / 2));
            actions.Add(new FuncIntervalAction(() =>
            {
                // On every line, the stopped entity on reel 0 and on reel 5 gets DrawableIndex 1,
                // while inner cells take their recorded icon.
                for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                {
                    var firstEntity = _reelsEngine.GetReelStopedEntities(0, i, true).First();
                    firstEntity.AddComponent<int>("DrawableIndex", 1);
                    var lastEntity = _reelsEngine.GetReelStopedEntities(5, i, true).First();
                    lastEntity.AddComponent<int>("DrawableIndex", 1);
                }

                for (int i = 1; i < _reelsEngine.ReelConfig.ReelCount - 1; i++)
                {
                    for (int j = 1; j < _reelsEngine.ReelConfig.LineCount; j++)
                    {
                        var pos = _reelsEngine.GetPosition(i, j);
                        var entity = _reelsEngine.GetReelStopedEntities(i, j, true).First();
                        // Every key read here was added in the first loop, because both loops use
                        // the same bounds.
                        entity.AddComponent<int>("DrawableIndex", iconMap[pos]);
                    }
                }
            }));
            actions.Add(new EmptyIntervalAction(_freespins_overlap.StateMachine.GetStateDuration("anim") / 2));
            actions.Add(new FuncIntervalAction(() =>
            {
                _freespins_overlap.StateMachine.SwitchToState("default");
            }));

            // Total length is 1000 ms plus the full anim duration of the overlay, split into two
            // halves around the swap.
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Fills all 20 prize holders and all 20 drop holders with newly loaded prizes.scene nodes
        /// of random type 0 to 5. Type 0 gets a free-spins count from PrizeFsValues, type 1 gets a
        /// credit amount equal to the bet times a PrizeCreditValues entry, and other types only
        /// switch state.
        /// </summary>
        public void CreatePrizesOnStartBaseGame()
        {
            for (int i = 0; i < 20; i++)
            {
                var holder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, i));
                var nodePrize = _slotContentManager.GetSlotContentManager().Load<Pulse.Scene.Node>("prizes.scene");
                nodePrize.Initialize();
                // Next(6) returns 0 to 5; the value selects which text is filled and the state
                // built from PrizeStateFormat.
                var rndPrizeType = _rnd.Next(6);
                if (rndPrizeType == 0)
                {
                    (nodePrize.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = Game193Constants.PrizeFsValues[_rnd.Next(Game193Constants.PrizeFsValues.Count)].ToString();                    
                }
                // The credit value scales with the current bet: a bet of 50 and a table value of
                // 10 gives 500 before formatting.
                if (rndPrizeType == 1)
                {
                    (nodePrize.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * Game193Constants.PrizeCreditValues[_rnd.Next(Game193Constants.PrizeCreditValues.Count)]);
                }
                nodePrize.StateMachine.SwitchToState(string.Format(Game193Constants.PrizeStateFormat, rndPrizeType));
                // Each call appends a child; the show, collect and explode methods use the first
                // child of each holder.
                holder.AddChild(nodePrize);
            }

            // Drop holders get the same random fill; column shifts later overwrite their text and
            // state.
            for (int i = 0; i < 20; i++)
            {
                var holder = _gameNode.FindById(string.Format(Game193Constants.DropHolderFormat, i));
                var nodePrize = _slotContentManager.GetSlotContentManager().Load<Pulse.Scene.Node>("prizes.scene");
                nodePrize.Initialize();
                var rndPrizeType = _rnd.Next(6);
                if (rndPrizeType == 0)
                {
                    (nodePrize.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = Game193Constants.PrizeFsValues[_rnd.Next(Game193Constants.PrizeFsValues.Count)].ToString();
                }
                if (rndPrizeType == 1)
                {
                    (nodePrize.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * Game193Constants.PrizeCreditValues[_rnd.Next(Game193Constants.PrizeCreditValues.Count)]);
                }
                nodePrize.StateMachine.SwitchToState(string.Format(Game193Constants.PrizeStateFormat, rndPrizeType));
                holder.AddChild(nodePrize);
            }
        }

        /// <summary>
        /// Skipped during free spins unless this response starts them, so it runs in the base game
        /// and on the transition. All four columns hide in parallel, and the action lasts as long
        /// as the longest hide_column state.
        /// </summary>
        public AbstractAction HideBgPrizes()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            var parallelActions = new List<AbstractAction>();

            for (int i = 0; i < 4; i++)
            {
                // Copies the loop variable so each lambda keeps its own column; a for-loop
                // variable is shared across iterations and would read 4 once the actions run.
                var index = i;
                var sequenceActions = new List<AbstractAction>();
                sequenceActions.Add(new FuncIntervalAction(() =>
                {
                    _prizes_stm.StateMachine.SwitchToState($"hide_column_{index}");
                }));
                // The duration is read at build time and becomes the wait after the switch.
                sequenceActions.Add(new EmptyIntervalAction(_prizes_stm.StateMachine.GetStateDuration($"hide_column_{index}")));
                parallelActions.Add(new SequenceAction(sequenceActions));
            }

            actions.Add(new ParallelAction(parallelActions));


            return new SequenceAction(actions);
        }

        /// <summary>
        /// Uses the same gating as HideBgPrizes and also needs a special symbol group of type
        /// Board, otherwise nothing changes. It writes the response's prize types and values into
        /// all 20 prize nodes, then reveals the columns one after another.
        /// </summary>
        public AbstractAction ShowBgPrizes()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Board"))
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Board");

            for (int i = 0; i < 20; i++)
            {
                var index = i;
                var holder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, index));
                // Holder index maps to column and row as index = row * 4 + column; holder 9, for
                // example, is column 1, row 2.
                var reel = i % 4;
                var line = i / 4;
                var prize = holder.Children.FirstOrDefault() as Node;
                // Positions2d and PositionsWin2d are indexed [column][row]. Type 0 fills the
                // free-spins text, type 1 fills the credit text, and the type also names the
                // state.
                var prizeType = group.Positions2d[reel][line];
                // These updates run one after another when the action plays, before the column
                // reveal starts.
                actions.Add(new FuncIntervalAction(() =>
                {
                    if (prizeType == 0)
                    {
                        (prize.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = group.PositionsWin2d[reel][line].ToString();
                    }
                    if (prizeType == 1)
                    {
                        (prize.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = NumberFormatter.FormatLongCoins1K(group.PositionsWin2d[reel][line].Value);
                    }
                    prize.StateMachine.SwitchToState(string.Format(Game193Constants.PrizeStateFormat, prizeType));
                })); 
            }

            var parallelActions = new List<AbstractAction>();

            // Each column starts 70 ms after the previous one: at 0, 70, 140 and 210 ms.
            var delay = 0;
            for (int i = 0; i < 4; i++)
            {
                var index = i;
                var sequenceActions = new List<AbstractAction>();

                sequenceActions.Add(new EmptyIntervalAction(70 * delay));
                delay++;
                sequenceActions.Add(new FuncIntervalAction(() =>
                {
                    _prizes_stm.StateMachine.SwitchToState($"show_column_{index}");
                }));
                // After its show state has run, each column settles into default_column.
                sequenceActions.Add(new EmptyIntervalAction(_prizes_stm.StateMachine.GetStateDuration($"show_column_{index}")));
                sequenceActions.Add(new FuncIntervalAction(() =>
                {
                    _prizes_stm.StateMachine.SwitchToState($"default_column_{index}");
                }));
                parallelActions.Add(new SequenceAction(sequenceActions));
            }

            actions.Add(new ParallelAction(parallelActions));


            return new SequenceAction(actions);
        }

        /// <summary>
        /// Free-spins counterpart of ShowBgPrizes. It needs IsFreeSpins and a FreeBoard group, and
        /// it updates the same 20 prize nodes without a column animation, so it adds no waiting of
        /// its own.
        /// </summary>
        public AbstractAction ShowFgPrizes()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FreeBoard"))
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FreeBoard");

            for (int i = 0; i < 20; i++)
            {
                var index = i;
                var holder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, index));
                var reel = i % 4;
                var line = i / 4;
                var prize = holder.Children.FirstOrDefault() as Node;
                var prizeType = group.Positions2d[reel][line];
                actions.Add(new FuncIntervalAction(() =>
                {
                    if (prizeType == 0)
                    {
                        (prize.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = group.PositionsWin2d[reel][line].ToString();
                    }
                    if (prizeType == 1)
                    {
                        (prize.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = NumberFormatter.FormatLongCoins1K(group.PositionsWin2d[reel][line].Value);
                    }
                    prize.StateMachine.SwitchToState(string.Format(Game193Constants.PrizeStateFormat, prizeType));
                }));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Plays the collection of bottom-row prizes. First all scatters in info animate together,
        /// then a popup chosen from the first prize type appears. Then each entry of PrizePositions
        /// flies to a finish holder, is added to running totals, and is replaced by shifting its
        /// column down one row with a new prize at the top. PrizeTypes, PrizeWins, NewPrizeWins and
        /// NewPrizeTypes are read with the same index as PrizePositions, so they must line up with
        /// it.
        /// </summary>
        public AbstractAction CollectPrizes(Game193PrizeCollectInfo info)
        {
            if (info == null)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            var parallelActions = new List<AbstractAction>();

            // Scatter sequences run in parallel, so this step lasts as long as the longest scatter
            // animation.
            foreach (var scatterPosition in info.ScatterPositions)
            {
                var scatterSequenceActions = new List<AbstractAction>();
                var scatterEntity = _reelsEngine.GetReelStopedEntities(scatterPosition, true).FirstOrDefault();
                var scatterReel = _reelsEngine.GetReelByPosition(scatterPosition);
                // Uses show_2 when the scatter's reel in ViewReels contains 22, and show_1
                // otherwise.
                var scatterState = _gameStateMachine.CurrentResponse.ViewReels[scatterReel].Contains(22) ? "show_2" : "show_1";
                scatterSequenceActions.Add(new FuncIntervalAction(() =>
                {
                    // Stop is called before Play so that icon sound 1 is started again for each
                    // scatter.
                    _iconSoundModel.GetIconSound(1).Stop();
                    _iconSoundModel.GetIconSound(1).Play();
                    _reelsEngine.StartAnimation(scatterEntity, "anim");
                    _gameNode.FindById($"backlight_{scatterReel}").StateMachine.SwitchToState(scatterState);
                }));
                scatterSequenceActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(scatterEntity, "anim")));
                scatterSequenceActions.Add(new FuncIntervalAction(() =>
                {
                    _iconSoundModel.GetIconSound(1).Stop();
                    _reelsEngine.StopAnimation(scatterEntity, "anim");
                }));

                parallelActions.Add(new SequenceAction(scatterSequenceActions));
            }

            actions.Add(new ParallelAction(parallelActions));

            // Clamps the first prize type to 0 or 1: 0 stays 0, while 1 and any type of 2 or more
            // give 1. With no prize types, FirstOrDefault yields 0.
            var popupIndex = info.PrizeTypes.FirstOrDefault() > 1 ? 1 : info.PrizeTypes.FirstOrDefault();
            var popupState = Game193Constants.CollectPopupStates[popupIndex];
            var text_prize_0 = _gameNode.FindById<BitmapTextNode>("text_prize_0");
            var text_prize_1 = _gameNode.FindById<BitmapTextNode>("text_prize_1");
            var anim_landing_stm_0 = _gameNode.FindById("anim_landing_stm_0");
            var anim_landing_stm_1 = _gameNode.FindById("anim_landing_stm_1");
            // These resets run immediately at build time, so the landing states and total texts
            // are cleared before the returned sequence starts.
            anim_landing_stm_0.StateMachine.SwitchToState("default_landing");
            anim_landing_stm_1.StateMachine.SwitchToState("default_landing");
            text_prize_0.Text = "";
            text_prize_1.Text = "";
            actions.Add(new FuncIntervalAction(() =>
            {
                _prize_collection_stm.StateMachine.SwitchToState(popupState);
            }));

            // Adds an extra 500 ms after the popup state before the first prize moves.
            actions.Add(new EmptyIntervalAction(_prize_collection_stm.StateMachine.GetStateDuration(popupState) + 500));

            // Running totals: free spins come from type 0 prizes and credits from every other
            // type, jackpots included.
            double currentFs = 0;
            double currentWin = 0;
            bool isDouble = false;
            for (int i = 0; i < info.PrizePositions.Count; i++)
            {
                var index = i;
                // Only the column matters, and the collected node is always the bottom-row holder
                // 16 + column; position 7, for example, gives column 3 and holder 19.
                var reel = info.PrizePositions[index] % 4;
                var prizeIndex = 16 + reel;
                var holder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, prizeIndex));
                // This reference stays valid across shifts because a drop copies text and state
                // between nodes instead of moving them. A second prize in the same column
                // therefore animates the same node with its shifted content.
                var prize = holder.Children.FirstOrDefault() as Node;
                // A prize counts as mixed when exactly one of it and the first prize is type 0.
                // isDouble is decided at build time in list order and is never cleared, so prizes
                // before the first mixed one keep the single finish holders.
                if (info.PrizeTypes.FirstOrDefault() == 0 && info.PrizeTypes[index] != 0 ||
                    info.PrizeTypes.FirstOrDefault() != 0 && info.PrizeTypes[index] == 0)
                {
                    if (!isDouble)
                    {
                        isDouble = true;
                    }
                }
                // Every prize plays its animate state first, and that duration is waited before
                // the jackpot check.
                actions.Add(new FuncIntervalAction(() =>
                {
                    prize.StateMachine.SwitchToState("animate");
                }));
                actions.Add(new EmptyIntervalAction(prize.StateMachine.GetStateDuration("animate")));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Jackpot types start at 2. The popup state is jackpot{type} and the counter
                    // reset uses type - 2, so type 3 resets counter 1.
                    if (info.PrizeTypes[index] > 1)
                    {
                        _jp_popups.FindById<BitmapTextNode>("total_win_text").Text = NumberFormatter.Format(info.PrizeWins[index], 2);
                        _jp_popups.StateMachine.SwitchToState($"jackpot{info.PrizeTypes[index]}");
                        _jackpotCounterProvider.ResetJackpotValue(info.PrizeTypes[index] - 2);
                    }
                }));
                // The popup wait is added only for jackpots, matching the check inside the action
                // above.
                if (info.PrizeTypes[index] > 1)
                {
                    actions.Add(new EmptyIntervalAction(_jp_popups.StateMachine.GetStateDuration($"jackpot{info.PrizeTypes[index]}")));
                }
                var text_id = info.PrizeTypes[index] == 0 ? "text_prize_0" : "text_prize_1";
                // Type 0 goes to finish_holder_0, or to finish_holder_2 once isDouble is set;
                // other types go to finish_holder_1 or finish_holder_3. For types [0, 0, 1], the
                // first two use finish_holder_0 and the third uses finish_holder_3.
                var finish_id = info.PrizeTypes[index] == 0 ? (isDouble ? "finish_holder_2" : "finish_holder_0") : (isDouble ? "finish_holder_3" : "finish_holder_1");
                var anim_landing_id = info.PrizeTypes[index] == 0 ? "anim_landing_stm_0" : "anim_landing_stm_1";
                var finishHolder = _gameNode.FindById(finish_id);
                var anim_landing_stm = _gameNode.FindById(anim_landing_id);
                // The returned pair is split: Item1 plays alongside the bang and the double check,
                // and Item2 starts 200 ms into the following step, alongside the totals update.
                var aTuple = CollectFromHolderToMachineHolder(holder, finishHolder, info.PrizeWins[index],
                    true, false, "feature.scene", text_id, $"anim_{info.PrizeTypes[index]}", true, true, 3, false, false, 0,
                    NumberFormatter.FormatLongCoins1K(info.PrizeWins[index]), null);
                actions.Add(new ParallelAction(new[]{
                    new SequenceAction(new EmptyIntervalAction(10), new FuncIntervalAction(() => prize.StateMachine.SwitchToState("bang"))),
                    new FuncIntervalAction(() =>
                    {
                        // Re-checks the mixed condition when the action plays and switches the
                        // popup to the double state for every mixed prize, not only the first one.
                        if (info.PrizeTypes.FirstOrDefault() == 0 && info.PrizeTypes[index] != 0 ||
                        info.PrizeTypes.FirstOrDefault() != 0 && info.PrizeTypes[index] == 0)
                        {
                            _prize_collection_stm.StateMachine.SwitchToState(Game193Constants.CollectPopupDoubleState);
                        }
                    }),
                    aTuple.Item1}));
                if (info.PrizeTypes[index] == 0)
                {
                    currentFs += info.PrizeWins[index];
                }
                else
                {
                    currentWin += info.PrizeWins[index];
                }
                // Copies are taken here because the lambda runs after the loop has finished, when
                // currentWin and currentFs already hold the final sums; without the copies, every
                // step would show the grand total.
                var curTotalWin = currentWin;
                var curTotalFs = currentFs;
                actions.Add(new ParallelAction(new AbstractAction[]{
                    new SequenceAction(new EmptyIntervalAction(200), aTuple.Item2),
                    new FuncIntervalAction(() =>
                {
                    // Backlights are numbered column + 1. A column's light goes off after its last
                    // consecutive prize, judged by the column of the next entry.
                    if (index == info.PrizePositions.Count - 1 || reel != info.PrizePositions[index + 1] % 4)
                    {
                        _gameNode.FindById($"backlight_{reel + 1}").StateMachine.SwitchToState("hide");
                    }
                    anim_landing_stm.StateMachine.SwitchToState("show_landing");


                    // text_prize_0 shows the free-spins sum so far and text_prize_1 the credit sum
                    // so far.
                    text_prize_0.Text = NumberFormatter.FormatLongCoins1K(curTotalFs, false, 0);
                    text_prize_1.Text = NumberFormatter.FormatLongCoins1K(curTotalWin, false, 0);
                })}));
                int creel = reel;
                // Stages the shift in the drop holders: prize rows 0 to 3 are copied to drop rows
                // 1 to 4, and drop row 0 takes the new prize. For column 2, this copies prize
                // holders 2, 6, 10 and 14 into drop holders 6, 10, 14 and 18.
                actions.Add(new FuncIntervalAction(() =>
                {
                    for (int row = 0; row < 4; row++)
                    {
                        var r = creel;
                        var currentIndex = row * 4 + r;
                        var dropIndex = (row + 1) * 4 + r;
                        var dropHolder = _gameNode.FindById(string.Format(Game193Constants.DropHolderFormat, dropIndex)).Children.First() as Node;
                        var prizeHolder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, currentIndex)).Children.First() as Node;
                        (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text;
                        (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text;
                        // State is copied only when the first active state is an ExclusiveState,
                        // using the Id of its first active child; texts are copied either way.
                        if (prizeHolder.StateMachine.GetActiveStates().First() is ExclusiveState)
                        {
                            dropHolder.StateMachine.SwitchToState((prizeHolder.StateMachine.GetActiveStates().First() as ExclusiveState).GetActiveStates().First().Id);
                        }
                    }

                    var column = creel;
                    // Both texts are set from the new value, and the state from NewPrizeTypes
                    // decides which of them shows.
                    var dHolder = _gameNode.FindById(string.Format(Game193Constants.DropHolderFormat, column)).Children.First() as Node;
                    (dHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = NumberFormatter.FormatLongCoins1K(info.NewPrizeWins[index], false, 0);
                    (dHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = info.NewPrizeWins[index].ToString();
                    dHolder.StateMachine.SwitchToState(string.Format(Game193Constants.PrizeStateFormat, info.NewPrizeTypes[index]));
                }));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // The column's drop animation plays over the staged drop holders; its duration
                    // is read at build time.
                    _prizes_stm.StateMachine.SwitchToState($"column_{creel}_drop_{1}");
                }));
                actions.Add(new EmptyIntervalAction(_prizes_stm.StateMachine.GetStateDuration($"column_{creel}_drop_{1}")));
                // After the drop, all five drop rows are copied back into the prize holders with
                // the same index. The prize grid then holds the shifted column, and the collected
                // bottom prize is overwritten by the row above it.
                actions.Add(new FuncIntervalAction(() =>
                {
                    for (int row = 0; row < 5; row++)
                    {
                        var r = creel;
                        var currentIndex = row * 4 + r;
                        var dropIndex = currentIndex;
                        var dropHolder = _gameNode.FindById(string.Format(Game193Constants.DropHolderFormat, dropIndex)).Children.First() as Node;
                        var prizeHolder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, currentIndex)).Children.First() as Node;
                        (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text;
                        (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text;
                        if (dropHolder.StateMachine.GetActiveStates().First() is ExclusiveState)
                        {
                            prizeHolder.StateMachine.SwitchToState((dropHolder.StateMachine.GetActiveStates().First() as ExclusiveState).GetActiveStates().First().Id);
                        }
                    }
                }));
                // Returns the column to rest so that a later drop in it can play again.
                actions.Add(new FuncIntervalAction(() =>
                {
                    _prizes_stm.StateMachine.SwitchToState($"default_column_{creel}");
                }));

                // A 500 ms gap is added only between prizes in different columns; consecutive
                // prizes in one column follow each other without it.
                if (index != info.PrizePositions.Count - 1 && reel != info.PrizePositions[index + 1] % 4)
                {
                    actions.Add(new EmptyIntervalAction(500));
                }
            }

            // Turns off every prize-column backlight, 1 to 4, whatever state each one reached.
            actions.Add(new FuncIntervalAction(() =>
            {
                for (int i = 1; i < 5; i++)
                {
                    _gameNode.FindById($"backlight_{i}").StateMachine.SwitchToState("hide");
                }
            }));

            // The popup returns to default 500 ms after the last step.
            actions.Add(new EmptyIntervalAction(500));
            actions.Add(new FuncIntervalAction(() =>
            {
                _prize_collection_stm.StateMachine.SwitchToState("default");
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Drops the whole bottom row and refills every column from the top, using
        /// info.NewPrizeWins and NewPrizeTypes indexed by column 0 to 3. Unlike CollectPrizes, the
        /// drop holders are staged immediately while the sequence is built; only the drop
        /// animations and the copy back run when it plays.
        /// </summary>
        public AbstractAction ExplodeBottomLine(Game193PrizeExplodeInfo info)
        {
            if (info == null)
                return new EmptyIntervalAction(0);
            var actions = new List<AbstractAction>();

            var parallelActions = new List<AbstractAction>();

            // Same shift as in CollectPrizes, for all four columns: prize row j goes to drop row j
            // + 1, and drop row 0 gets the new prize.
            for (int i = 0; i < 4; i++)
            {
                var reel = i;
                for (int j = 0; j < 4; j++)
                {
                    var currentIndex = j * 4 + i;
                    var dropIndex = (j + 1) * 4 + i;
                    var dropHolder = _gameNode.FindById(string.Format(Game193Constants.DropHolderFormat, dropIndex)).Children.First() as Node;
                    var prizeHolder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, currentIndex)).Children.First() as Node;
                    (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text;
                    (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text;
                    if (prizeHolder.StateMachine.GetActiveStates().First() is ExclusiveState)
                    {
                        dropHolder.StateMachine.SwitchToState((prizeHolder.StateMachine.GetActiveStates().First() as ExclusiveState).GetActiveStates().First().Id);
                    }
                }

                var index = reel;
                var holder = _gameNode.FindById(string.Format(Game193Constants.DropHolderFormat, index)).Children.First() as Node;
                (holder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = NumberFormatter.FormatLongCoins1K(info.NewPrizeWins[reel], false, 0);
                (holder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = info.NewPrizeWins[index].ToString();
                holder.StateMachine.SwitchToState(string.Format(Game193Constants.PrizeStateFormat, info.NewPrizeTypes[index]));
            }

            // Bottom-row prize holders 16 to 19 play their drop state together.
            for (int i = 0; i < 4; i++)
            {
                var index = i + 16;

                var explodeItem = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, index)).Children.First() as Node;
                var sequenceActions = new List<AbstractAction>();
                sequenceActions.Add(new FuncIntervalAction(() =>
                {
                    explodeItem.StateMachine.SwitchToState("drop");
                }));
                sequenceActions.Add(new EmptyIntervalAction(explodeItem.StateMachine.GetStateDuration("drop")));
                parallelActions.Add(new SequenceAction(sequenceActions));
            }

            // The column shifts start only after every bottom prize has finished its drop state.
            actions.Add(new ParallelAction(parallelActions));

            var parallelActions2 = new List<AbstractAction>();

            for (int i = 0; i < 4; i++)
            {
                var reelSequenceActions = new List<AbstractAction>();

                var creel = i;
                reelSequenceActions.Add(new FuncIntervalAction(() =>
                {
                    _prizes_stm.StateMachine.SwitchToState($"column_{creel}_drop_{1}");
                }));
                reelSequenceActions.Add(new EmptyIntervalAction(_prizes_stm.StateMachine.GetStateDuration($"column_{creel}_drop_{1}")));
                // Copies all five drop rows back into the prize holders, completing the shift for
                // this column.
                reelSequenceActions.Add(new FuncIntervalAction(() =>
                {
                    for (int r = 0; r < 5; r++)
                    {
                        var index = r;
                        var currentIndex = index * 4 + creel;
                        var dropIndex = currentIndex;
                        var dropHolder = _gameNode.FindById(string.Format(Game193Constants.DropHolderFormat, dropIndex)).Children.First() as Node;
                        var prizeHolder = _gameNode.FindById(string.Format(Game193Constants.PrizeHolderFormat, currentIndex)).Children.First() as Node;
                        (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text = (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeCreditTextId)).Text;
                        (prizeHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text = (dropHolder.FindById<BitmapTextNode>(Game193Constants.PrizeFsTextId)).Text;
                        if (dropHolder.StateMachine.GetActiveStates().First() is ExclusiveState)
                        {
                            prizeHolder.StateMachine.SwitchToState((dropHolder.StateMachine.GetActiveStates().First() as ExclusiveState).GetActiveStates().First().Id);
                        }
                    }
                }));
                reelSequenceActions.Add(new FuncIntervalAction(() =>
                {
                    _prizes_stm.StateMachine.SwitchToState($"default_column_{creel}");
                }));

                parallelActions2.Add(new SequenceAction(reelSequenceActions));
            }

            // All four columns shift in parallel, and the action ends when the slowest one
            // finishes.
            actions.Add(new ParallelAction(parallelActions2));


            return new SequenceAction(actions);
        }
    }
}
