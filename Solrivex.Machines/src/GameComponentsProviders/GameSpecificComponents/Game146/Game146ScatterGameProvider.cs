/*
 * Runs game 146's scatter pick bonus on a MultiSceneReelsEngineV2. On entering the bonus state, it
 * records each symbol id 3 on reels 0, 2 and 4 as a paytable item and a "ScatterReels" position,
 * plays "pick_scatter" on those icons and turns on the reel fade. Each bonus update reveals the
 * picked reel's prize, collects a non-free win through Game146WinCollectComponent and shows the
 * unpicked reels in their "_dis" states. On finishing it copies free-spin data, adjusts TotalWin,
 * resumes the state machine and removes scatter wins. HideScatters later reads the "ScatterReels"
 * group to close those icons when Accelerate is entered.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    class Game146ScatterGameProvider : ScatterGameProvider
    {
        /// <summary>
        /// Null when the provided game engine is not a MultiSceneReelsEngineV2, because it is taken
        /// with an as cast.
        /// </summary>
        protected readonly ReelEngine.GameComponents.MultiSceneReelsEngineV2 _reelEngine;
        private IFadeReelsProvider _fadeReelsProvider;
        private Game146WinCollectComponent _winCollectComponent;

        /// <summary>
        /// Runs the win collect action on the game node's FramePulse; OnBonusUpdated sets its
        /// action and starts it.
        /// </summary>
        private ActionActivator _activator;
        public Game146ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) :
            base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.MultiSceneReelsEngineV2;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _winCollectComponent = container.GetService<Game146WinCollectComponent>();
            // HideScatters is placed ahead of the existing Accelerate enter action in one
            // sequence.
            StateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(HideScatters), StateMachine.Accelerate.EnterAction);

            _activator = new ActionActivator(container.GetService<ISlotGame>().GameNode.FramePulse);
        }

        private AbstractAction HideScatters()
        {
            // With no "ScatterReels" group (OnStateEntered adds it) a zero-length action is
            // returned, so the Accelerate sequence still goes on.
            if (StateMachine.CurrentResponse.SpecialSymbolGroups == null || !StateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ScatterReels"))
            {
                return new EmptyIntervalAction(0);
            }
            var actions = new List<AbstractAction>();
            var scatterReels = StateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ScatterReels");
            var duration = 0;
            foreach (var position in scatterReels.Positions)
            {
                var reel = _reelEngine.GetReelByPosition(position.Value);
                var line = _reelEngine.GetLineByPosition(position.Value);
                var entityToClose = _reelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();
                // Each recorded position gets an action that switches its stopped icon to
                // "close_scatter".
                actions.Add(new FuncIntervalAction(() => _reelEngine.SwitchIconToState(entityToClose, "close_scatter"), true));
                // The duration is overwritten for each position, so the final wait uses the close
                // animation length of the last position in the group.
                duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entityToClose, "close_scatter");
            }
            actions.Add(new EmptyIntervalAction(duration));
            return new SequenceAction(actions);
        }
        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // A null _gameTypes accepts any bonus type; otherwise the bonus type must be in the
            // list, with a null type read as an empty string.
            if (BonusResponse != null && ((_gameTypes == null) || (_gameTypes.Contains(BonusResponse.type ?? string.Empty))))
            {
                // Null lists are replaced with empty ones so that items can be added below.
                if (BonusResponse.currentRound.paytable == null)
                {
                    BonusResponse.currentRound.paytable = new List<IRoundPaytableItem>();
                }
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                }
                var scatterGroup = new SpecialSymbolGroup();
                scatterGroup.Type = "ScatterReels";
                scatterGroup.Positions = new List<int?>();

                for (var line = 0;line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    if (StateMachine.CurrentResponse.ViewReels[0][line] == 3)
                    {
                        var reel = 0;
                        var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                        _reelEngine.StartAnimation(entity, "default");
                        var paytable = new PaytableItem
                        {
                            type = "ScatterReel" + reel.ToString(),
                            value = line
                        };
                        BonusResponse.currentRound.paytable.Add(paytable);
                        scatterGroup.Positions.Add(_reelEngine.GetPosition(reel, line));
                    }
                    if (StateMachine.CurrentResponse.ViewReels[2][line] == 3)
                    {
                        var reel = 2;
                        var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                        _reelEngine.StartAnimation(entity, "default");
                        var paytable = new PaytableItem
                        {
                            type = "ScatterReel" + reel.ToString(),
                            value = line
                        };
                        BonusResponse.currentRound.paytable.Add(paytable);
                        scatterGroup.Positions.Add(_reelEngine.GetPosition(reel, line));
                    }
                    if (StateMachine.CurrentResponse.ViewReels[4][line] == 3)
                    {
                        var reel = 4;
                        var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                        _reelEngine.StartAnimation(entity, "default");
                        var paytable = new PaytableItem
                        {
                            type = "ScatterReel" + reel.ToString(),
                            value = line
                        };
                        BonusResponse.currentRound.paytable.Add(paytable);
                        scatterGroup.Positions.Add(_reelEngine.GetPosition(reel, line));
                    }
                }
                // Appending the group to the response lets HideScatters find these positions later
                // in the spin.
                StateMachine.CurrentResponse.SpecialSymbolGroups.Add(scatterGroup);

                // This scan covers every reel, not only 0, 2 and 4, and starts "pick_scatter" on
                // each symbol id 3 icon after the "default" start above.
                for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    if (StateMachine.CurrentResponse.ViewReels[reel][line] == 3)
                    {
                        var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                        _reelEngine.StartAnimation(entity, "pick_scatter");
                    }
                }
            }
            // The fade is turned on before the base handler runs and turned off again in
            // OnBonusFinishing.
            _fadeReelsProvider.EnableFade(true);
            base.OnStateEntered(currentResponse, previousResponse);
        }
        protected override async Task OnBonusUpdated()
        {
            // Only the first selected button is handled in each update.
            var selectedButton = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault();
            var notSelectedButtons = BonusGame.BonusResponse.currentRound.notSelectedButtons;
            // Button indexes map to every second reel: index 0, 1 and 2 give reels 0, 2 and 4, the
            // same reels scanned on entry.
            var reel = selectedButton.index * 2;
            // A "JackPot" button with value 2 gives the state "JackPot_2"; any other view uses its
            // own name as the state.
            string state = selectedButton.view == "JackPot" ? $"{selectedButton.view}_{selectedButton.value}" : selectedButton.view;
            // Stays -1 if the reel has no symbol id 3; otherwise it holds the last matching
            // position, where the collect action starts.
            int pos = -1;
            for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
            {
                if (StateMachine.CurrentResponse.ViewReels[reel][line] == 3)
                {
                    var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                    pos = _reelEngine.GetPosition(reel, line);
                    var node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    // A view containing "Free" writes its value to the node named after the
                    // lowercased view plus "_txt"; any other view writes totalValue to "icon_txt".
                    List<BitmapTextNode> texts = node.FindAllById<BitmapTextNode>(selectedButton.view.Contains("Free") ? $"{selectedButton.view.ToLower()}_txt": "icon_txt");
                    if (texts != null && texts.Any())
                    {
                        entity.AddComponent("NeedUpdate", false);
                        var newText = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(selectedButton.view.Contains("Free") ? selectedButton.value : selectedButton.totalValue, false, 0);
                        foreach (var text in texts)
                        {
                            text.Text = newText;
                        }
                    }
                    _reelEngine.StopAnimation(entity, "pick_scatter");
                    _reelEngine.StartAnimation(entity, state);
                }
            }
            // Both branches wait 1500 ms in total before the other reels are revealed; a non-free
            // pick starts the collect action 500 ms in.
            if (!selectedButton.view.Contains("Free"))
            {
                await Task.Delay(500);
                _activator.Action = _winCollectComponent.CollectScatterWin(pos, BonusGame.BonusResponse.result.totalWin);
                _activator.Start();
                await Task.Delay(1000);
            }
            else
            {
                await Task.Delay(1500);
            }

            // Unpicked buttons follow the same text rules, but their icons switch to the state
            // with "_dis" appended, for example "JackPot_1_dis".
            foreach (var notSelectedButton in notSelectedButtons)
            {
                var notSelectedReel = notSelectedButton.index * 2;
                string notSelectedState = notSelectedButton.view == "JackPot" ? $"{notSelectedButton.view}_{notSelectedButton.value}" : notSelectedButton.view;
                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    if (StateMachine.CurrentResponse.ViewReels[notSelectedReel][line] == 3)
                    {
                        var entity = _reelEngine.GetReelStopedEntities(notSelectedReel, line, true).FirstOrDefault();

                        var node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        List<BitmapTextNode> texts = node.FindAllById<BitmapTextNode>(notSelectedButton.view.Contains("Free") ? $"{notSelectedButton.view.ToLower()}_txt" : "icon_txt");
                        if (texts != null && texts.Any())
                        {
                            entity.AddComponent("NeedUpdate", false);
                            var newText = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(notSelectedButton.view.Contains("Free") ? notSelectedButton.value : notSelectedButton.totalValue, false, 0);
                            foreach (var text in texts)
                            {
                                text.Text = newText;
                            }
                        }
                        _reelEngine.StopAnimation(entity, "pick_scatter");
                        _reelEngine.SwitchIconToState(entity, $"{notSelectedState}_dis");
                    }
                }
            }
            
            // A final 500 ms pause follows the reveal before the update finishes.
            await Task.Delay(500);
        }

        protected virtual void ProcessBonusResults()
        {
            // Each field is copied only when the bonus provides it, so a null bonus value keeps
            // the response's existing one.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }
            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }
        }

        protected override async Task OnBonusFinishing()
        {
            var selectedButton = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault();
            // Runs before the free-spin check, so the FreeSpinsInfo read below is the bonus one
            // whenever the bonus provided it.
            ProcessBonusResults();
            if (selectedButton.view.Contains("Free"))
            {
                // For a free-spin pick, TotalWin is replaced only during a free-spin run whose
                // event is not "started".
                if (StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
                }
            }
            else
            {
                // A prize pick adds the bonus win to the spin's total and clears ScatterInfo.
                StateMachine.CurrentResponse.TotalWin += BonusGame.BonusResponse.result.totalWin;
                StateMachine.CurrentResponse.ScatterInfo = null;
            }
            StateMachine.Resume();
            _fadeReelsProvider.EnableFade(false);
            var reel = selectedButton.index * 2;
            string state = selectedButton.view == "JackPot" ? $"{selectedButton.view}_{selectedButton.value}" : selectedButton.view;
            // Only the first symbol id 3 on the picked reel is switched, because the loop breaks
            // after it.
            for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
            {
                if (StateMachine.CurrentResponse.ViewReels[reel][line] == 3)
                {
                    var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                    _reelEngine.SwitchIconToState(entity, state);
                    break;
                }
            }
            // Scatter and "PayingSpecSymbol" win icons are removed from WinPositions, so later win
            // presentation leaves them out.
            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "scatter");
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "PayingSpecSymbol");
            }
        }
    }
}
