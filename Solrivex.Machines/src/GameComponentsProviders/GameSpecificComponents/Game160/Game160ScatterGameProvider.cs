/*
 * Drives the scatter pick bonus for this game on top of ScatterGameProvider. On entering the state
 * it finds scatter cells in ViewReels, records one paytable item per scatter plus a PopupInfo item
 * in the bonus round, adds a ScatterReels special group and starts the pick animations. When the
 * bonus updates, the picked reel's scatter shows its prize and the other scatters are matched in
 * reel order to the not-selected buttons. When it finishes, results are copied back into the spin
 * response, win or disabled end states are set, the fade is removed, the state machine resumes and
 * scatter wins are dropped from WinPositions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.FloatingWildReelFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    internal class Game160ScatterGameProvider : ScatterGameProvider
    {
    #region FIELDS

    protected readonly MultiSceneReelsEngineV2 _reelEngine;

    private readonly IFadeReelsProvider _fadeReelsProvider;
    private readonly IGame160FloatingWildReelFeature _floatingWildReel;
    /// <summary>
    /// Symbol id compared against every ViewReels cell to find scatter cells throughout this class.
    /// </summary>
    private int _scatterId = 1;

    #endregion

    #region CONSTRUCTORS

        public Game160ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null,
            List<string> externalScenesIds = null, List<string> freeSpinTypes = null,
            string scatterContentManagerId = "slot",
            bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null
            ) : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _floatingWildReel = container.GetService<IGame160FloatingWildReelFeature>();
        }
    #endregion

    #region PROTECTED METHODS
    /// <summary>
    /// Fade is enabled and the base handler runs even when the bonus type does not match; only the
    /// paytable and animation setup is conditional.
    /// </summary>
    protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
    {
        // A null _gameTypes accepts any bonus, and a null bonus type is compared as an empty
        // string.
        if (BonusResponse != null && (_gameTypes == null || _gameTypes.Contains(BonusResponse.type ?? string.Empty)))
        {
            // The lists are created on demand so the Add calls below never hit a null collection.
            if (BonusResponse.currentRound.paytable == null)
            {
                BonusResponse.currentRound.paytable = new List<IRoundPaytableItem>();
            }
            if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            }
            // Collects the engine positions of every visible scatter cell and is attached to the
            // current response after the loop.
            SpecialSymbolGroup specGroup = new SpecialSymbolGroup();
            specGroup.Type = "ScatterReels";
            specGroup.Positions = new List<int?>();

            if (StateMachine.CurrentResponse.ViewReels != null)
            {
                for (int reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; ++reelIndex)
                {
                    PaytableItem paytableItem = new PaytableItem();
                    // Each reel gets its own item named by index, e.g. reel 2 gives
                    // "ScatterReel2"; it is only added to the paytable when a scatter is found on
                    // that reel.
                    paytableItem.type = $"ScatterReel{reelIndex}";
                    paytableItem.value = 3;
                    for (int i = 0; i < _reelEngine.ReelConfig.LineCount; ++i)
                    {
                        if (StateMachine.CurrentResponse.ViewReels[reelIndex][i] == _scatterId)
                        {
                            var entity = _reelEngine.GetReelStopedEntities(reelIndex, i).FirstOrDefault();

                            _reelEngine.StartAnimation(entity, "default");
                            paytableItem.value = i;
                            BonusResponse.currentRound.paytable.Add(paytableItem);

                            if (specGroup.Positions != null) specGroup.Positions.Add(_reelEngine.GetPosition(reelIndex, i));
                        }
                    }
                }
            }

            // PopupInfo value is 2 when the current response carries FreeSpinsInfo and 1
            // otherwise.
            PaytableItem scatterGamePopup = new PaytableItem();
            scatterGamePopup.type = "PopupInfo";
            if (currentResponse.FreeSpinsInfo != null)
                scatterGamePopup.value = 2;
            else
                scatterGamePopup.value = 1;

            BonusResponse.currentRound.paytable.Add(scatterGamePopup);
           
            StateMachine.CurrentResponse.SpecialSymbolGroups.Add(specGroup);

            // A second pass moves every scatter, already started on "default" above, into the
            // "pick_scatter" state once the paytable and group are filled.
            if (StateMachine.CurrentResponse.ViewReels != null)
            {
                for (int reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; ++reelIndex)
                {
                    for (int i = 0; i < _reelEngine.ReelConfig.LineCount; ++i)
                        if (StateMachine.CurrentResponse.ViewReels[reelIndex][i] == _scatterId)
                        {
                            var entity = _reelEngine.GetReelStopedEntities(reelIndex, i).FirstOrDefault();

                            _reelEngine.StartAnimation(entity, "pick_scatter");
                        }
                }
            }
        }

        _fadeReelsProvider.EnableFade(true);
        base.OnStateEntered(currentResponse, previousResponse);
    }

    /// <summary>
    /// Reveals the picked prize on the selected reel's scatter and the remaining prizes on the
    /// other scatters, then waits 500 ms before returning.
    /// </summary>
    protected override async Task OnBonusUpdated()
    {
        var selectedButton = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault();
        var notSelectedButtons = BonusGame.BonusResponse.currentRound.notSelectedButtons;

        // Jackpot buttons combine view and value into the state name, e.g. view "JackPot" with
        // value 2 gives "JackPot_2"; any other view is used as the state name unchanged.
        var state = selectedButton.view == "JackPot"
            ? $"{selectedButton.view}_{selectedButton.value}"
            : selectedButton.view;

        // selectedButton.index is used as a reel index, so every scatter on the picked reel gets
        // the prize display.
        for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
        {
            if (StateMachine.CurrentResponse.ViewReels[selectedButton.index][line] == _scatterId)
            {
                var entity = _reelEngine.GetReelStopedEntities(selectedButton.index, line).FirstOrDefault();
                var node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex(ComponentNames
                    .IconNode));

                // Free-spin prizes write into "Free_txt" nodes, all other prizes into "icon_txt"
                // nodes.
                var texts = node.FindAllById<BitmapTextNode>(selectedButton.view.Contains("Free")
                    ? "Free_txt"
                    : "icon_txt");

                if (texts != null && texts.Any())
                {
                    entity.AddComponent("NeedUpdate", false);

                    // The same formatted total is written to every matching text node on the icon.
                    var newText = NumberFormatter.FormatLongCoins1K(selectedButton.totalValue, false, 0);
                    foreach (var text in texts)
                    {
                        text.Text = newText;
                    }
                }

                // The looping pick animation is stopped before the prize state starts; free-spin
                // prizes animate, other prizes switch the icon straight to the state.
                _reelEngine.StopAnimation(entity, "pick_scatter");

                if (selectedButton.view.Contains("Free"))
                    _reelEngine.StartAnimation(entity, state);
                else
                    _reelEngine.SwitchIconToState(entity, state);
            }
        }
        // For non-free prizes the floating wild reel feature is started for the picked reel with
        // the group's jackpot total, using 0 when it is null.
        var wildReelGroup = BonusGame.BonusResponse.result.SpecGroups.FirstOrDefault(g => g.Type == "WildReel");
        if (!selectedButton.view.Contains("Free"))
            _floatingWildReel.EnableWildReelFeatureOnScatterEnd(wildReelGroup.TotalJackPotWin ?? 0,
                wildReelGroup.SubType, selectedButton.index);

        // counter walks scatters in reel-then-line order, skips the picked reel and consumes
        // notSelectedButtons in order; with scatters on reels 0, 2 and 4 and reel 2 picked, reel 0
        // gets button 0 and reel 4 gets button 1.
        for (int counter = 0, reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
        {
            for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
            {
                if (StateMachine.CurrentResponse.ViewReels[reel][line] == _scatterId)
                {
                    // counter only advances when a button is used, so extra scatters past the end
                    // of notSelectedButtons are left in their pick state.
                    if (notSelectedButtons.Count > counter && reel != selectedButton.index)
                    {
                        var notSelectedButton = notSelectedButtons[(counter)];

                        var notSelectedState = notSelectedButton.view == "JackPot"
                            ? $"{notSelectedButton.view}_{notSelectedButton.value}"
                            : notSelectedButton.view;

                        var entity = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();

                        var node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex(ComponentNames
                            .IconNode));

                        var texts = node.FindAllById<BitmapTextNode>(notSelectedButton.view.Contains("Free")
                            ? "Free_txt"
                            : "icon_txt");

                        if (texts != null && texts.Any())
                        {
                            entity.AddComponent("NeedUpdate", false);

                            var newText = NumberFormatter.FormatLongCoins1K(notSelectedButton.totalValue, false, 0);
                            foreach (var text in texts)
                            {
                                text.Text = newText;
                            }
                        }

                        _reelEngine.StopAnimation(entity, "pick_scatter");
                        // Not-picked prizes play the disabled variant of their state, e.g.
                        // "JackPot_2_dis".
                        _reelEngine.StartAnimation(entity, $"{notSelectedState}_dis");

                        counter++;
                    }
                }
            }
        }

        await Task.Delay(500);
    }

    /// <summary>
    /// Copies free-spin and rebuy info from the bonus result into the current spin response,
    /// leaving the existing values when the bonus sends null.
    /// </summary>
    protected virtual void ProcessBonusResults()
    {
        if (BonusGame.BonusResponse.FreeSpinsInfo != null)
        {
            StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
        }

        if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
        {
            StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
        }
    }

    /// <summary>
    /// Must finish the icon and win updates before StateMachine.Resume near the end, since the spin
    /// flow continues from that call.
    /// </summary>
    protected override async Task OnBonusFinishing()
    {
        var selectedButton = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault();
        ProcessBonusResults();

        // For a free-spin prize, TotalWin is replaced by the bonus total only when already in free
        // spins and the free-spin event is not "started"; otherwise it is left as is.
        if (selectedButton.view.Contains("Free"))
        {
            if (StateMachine.CurrentResponse.IsFreeSpins &&
                StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            }
        }
        else
        {
            // Non-free-spin prizes add to the spin win and clear the scatter info.
            StateMachine.CurrentResponse.TotalWin += BonusGame.BonusResponse.result.totalWin;
            StateMachine.CurrentResponse.ScatterInfo = null;
        }

        if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
        {
            StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
        }

        // The bonus result's "WildReel" group is carried into the spin response's special groups.
        var wildReelGroup = BonusGame.BonusResponse.result.SpecGroups.FirstOrDefault(g => g.Type == "WildReel");
        StateMachine.CurrentResponse.SpecialSymbolGroups.Add(wildReelGroup);

        if (selectedButton.view.Contains("Free"))
        {
            var notSelectedButtons = BonusGame.BonusResponse.currentRound.notSelectedButtons;

            // Inside this branch the view contains "Free", so it never equals "JackPot" and state
            // is the view itself.
            var state = selectedButton.view == "JackPot"
                ? $"{selectedButton.view}_{selectedButton.value}"
                : selectedButton.view;

            // The picked scatter plays state + "_win", e.g. "Free_win", for 1500 ms and is then
            // frozen on "Free_win_static"; only the first scatter on the picked reel is handled in
            // each loop because of the break.
            var newState = $"{state}_win";

            for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
            {
                if (StateMachine.CurrentResponse.ViewReels[selectedButton.index][line] == _scatterId)
                {
                    var entity = _reelEngine.GetReelStopedEntities(selectedButton.index, line).FirstOrDefault();

                    _reelEngine.StopAnimation(entity, state);
                    _reelEngine.StartAnimation(entity, newState);
                    break;
                }
            }

            await Task.Delay(1500);

            for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
            {
                if (StateMachine.CurrentResponse.ViewReels[selectedButton.index][line] == _scatterId)
                {
                    var entity = _reelEngine.GetReelStopedEntities(selectedButton.index, line).FirstOrDefault();
                    _reelEngine.StopAnimation(entity, newState);
                    _reelEngine.SwitchIconToState(entity, newState + "_static");
                    break;
                }
            }

            // Not-picked scatters are frozen in their disabled static state using the same
            // reel-order pairing as OnBonusUpdated, e.g. "JackPot_2_dis_static".
            for (int counter = 0, reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    if (StateMachine.CurrentResponse.ViewReels[reel][line] == _scatterId)
                    {
                        if (notSelectedButtons.Count > counter && reel != selectedButton.index)
                        {
                            var notSelectedButton = notSelectedButtons[(counter)];

                            var notSelectedState = notSelectedButton.view == "JackPot"
                                ? $"{notSelectedButton.view}_{notSelectedButton.value}"
                                : notSelectedButton.view;
                            var entity = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();

                            _reelEngine.StopAnimation(entity, $"{notSelectedState}_dis");
                            _reelEngine.SwitchIconToState(entity, $"{notSelectedState}_dis_static");

                            counter++;
                        }
                    }
                }
            }
        }
        else
        {
            // Non-free prizes skip the win animation but get the same disabled static states on
            // the other scatters.
            var counter = 0;
            var notSelectedButtons = BonusGame.BonusResponse.currentRound.notSelectedButtons;

            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    if (StateMachine.CurrentResponse.ViewReels[reel][line] == _scatterId)
                    {
                        if (notSelectedButtons.Count > counter && reel != selectedButton.index)
                        {
                            var notSelectedButton = notSelectedButtons[(counter)];

                            var notSelectedState = notSelectedButton.view == "JackPot"
                                ? $"{notSelectedButton.view}_{notSelectedButton.value}"
                                : notSelectedButton.view;
                            var entity = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();

                            _reelEngine.StopAnimation(entity, $"{notSelectedState}_dis");
                            _reelEngine.SwitchIconToState(entity, $"{notSelectedState}_dis_static");

                            counter++;
                        }
                    }
                }
            }
        }

        // Removes the fade turned on in OnStateEntered before the spin flow resumes.
        _fadeReelsProvider.EnableFade(false);

        StateMachine.Resume();

        // Scatter and paying special symbol wins are filtered out of WinPositions once the bonus
        // has been resolved.
        if (StateMachine.CurrentResponse.WinPositions != null)
        {
            StateMachine.CurrentResponse.WinPositions =
                RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "scatter");
            StateMachine.CurrentResponse.WinPositions =
                RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "PayingSpecSymbol");
        }
    }

    #endregion
    }
}
