/*
 * Drives the reel visuals for a pick bonus that starts from scatter icons. Scatters are found by
 * scanning every reel and row of the stopped reels and comparing each entity's DrawableIndex with
 * _scatterId. On entering the bonus state, it marks the scatters, reports their reels and rows
 * plus a free-spin count in the bonus paytable, and shows already-picked reels. Each bonus update
 * reveals the newest pick's value on its reel. At finish it reveals the unpicked values, plays win
 * animations for picked reels, copies free-spin data into the spin response and resumes the state
 * machine. Reel fading is switched on when the state is entered and off once finishing completes.
 */
using System.Linq;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using ReelEngine.DefaultGame.GameComponents;
    using Pulse;
    using Pulse.Entities;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using Machines.Slots.GameComponentsProviders.MiniGame;
    using Machines.Slots.GameComponentsProviders.WinLines;
    using reelengine.pcl.src.GameComponentsProviders;

    internal class Game162ScatterGameProvider : ScatterGameProvider
    {
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        protected readonly IIconsSoundModel _iconSoundModel;
        private readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Drawable index that identifies the scatter icon; the finish delay reads the Free_win
        /// duration for icon id 1, which matches this default.
        /// </summary>
        private int _scatterId = 1;

        public Game162ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null,
            string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            // The engine is converted with as, so this holds null unless the game engine is a
            // MultiSceneReelsEngineV2.
            this._reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            this._fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            this._iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // Regular-spins sound model, used here only to replay the free_win sound when a pick
            // is revealed.
            this._reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        protected override void OnStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The scatter setup runs only for a bonus whose type is in _gameTypes, or for any
            // bonus when _gameTypes is null; a null type is matched as the empty string. The fade
            // and the base call at the end run either way.
            if (this.BonusResponse != null && (this._gameTypes == null || this._gameTypes.Contains(this.BonusResponse.type ?? string.Empty)))
            {
                // Creates the lists when absent so the Add calls below have a target on a fresh
                // round.
                if (this.BonusResponse.currentRound.paytable == null)
                {
                    this.BonusResponse.currentRound.paytable = new List<IRoundPaytableItem>();
                }

                if (this.StateMachine.CurrentResponse.SpecialSymbolGroups == null)
                {
                    this.StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                }

                // Collects the flat position of each scatter found in the first pass and is
                // appended to the response's special symbol groups after the count.
                var specialSymbolGroup = new SpecialSymbolGroup();
                specialSymbolGroup.Type = "ScatterReels";
                specialSymbolGroup.Positions = new List<int?>();

                if (this.StateMachine.CurrentResponse.ViewReels != null)
                {
                    // First pass: every scatter starts its default animation and adds a
                    // ScatterReel<reel> paytable item whose value is the scatter's row, e.g. a
                    // scatter on reel 2, row 1 gives type ScatterReel2 with value 1; the initial 3
                    // is always overwritten before an Add.
                    for (int i = 0; i < this._reelEngine.ReelConfig.ReelCount; i++)
                    {
                        var infoPaytableItem = new PaytableItem();
                        infoPaytableItem.type = "ScatterReel" + i;
                        infoPaytableItem.value = 3;

                        for (int j = 0; j < this._reelEngine.ReelConfig.LineCount; j++)
                        {
                            // Only the first entity returned for a reel and row is inspected.
                            Entity entity = this._reelEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                            if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                            {
                                this._reelEngine.StartAnimation(entity, "default");
                                infoPaytableItem.value = j;
                                this.BonusResponse.currentRound.paytable.Add(infoPaytableItem);
                                specialSymbolGroup.Positions.Add(this._reelEngine.GetPosition(i, j));
                            }
                        }
                    }
                }

                // Second pass counts every scatter on the stopped reels.
                int freeSpinsWon = 0;
                if (this.StateMachine.CurrentResponse.ViewReels != null)
                {
                    for (int i = 0; i < this._reelEngine.ReelConfig.ReelCount; i++)
                    {
                        for (int j = 0; j < this._reelEngine.ReelConfig.LineCount; j++)
                        {
                            Entity entity = this._reelEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                            if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                                freeSpinsWon++;
                        }
                    }
                }
                // Turns the count into the popup value: 3 scatters give 1, 4 give 2, 5 give 3, and
                // zero scatters fall back to 1.
                freeSpinsWon = freeSpinsWon <= 0 ? 1 : freeSpinsWon - 2;

                // The count is sent as a PopupInfo item in the same bonus paytable, after the
                // per-reel items.
                var freeSpinsInputPopup = new PaytableItem { type = "PopupInfo", value = freeSpinsWon };
                this.BonusResponse.currentRound.paytable.Add(freeSpinsInputPopup);

                this.StateMachine.CurrentResponse.SpecialSymbolGroups.Add(specialSymbolGroup);

                if (this.StateMachine.CurrentResponse.ViewReels != null)
                {
                    // Third pass: scatters on reels that already have a selected button show that
                    // button's totalValue and play Free; all other scatters play pic_scatter.
                    for (int reel = 0; reel < this._reelEngine.ReelConfig.ReelCount; reel++)
                    {
                        for (int j = 0; j < this._reelEngine.ReelConfig.LineCount; j++)
                        {
                            Entity entity = this._reelEngine.GetReelStopedEntities(reel, j, true).FirstOrDefault();
                            if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                            {
                                if (this.BonusResponse != null && this.BonusResponse.currentRound.selectedButtons != null && this.BonusResponse.currentRound.selectedButtons.Any(x => x.index == reel))
                                {
                                    var selectedButtons = this.BonusResponse.currentRound.selectedButtons;

                                    var list = entity.Get<Pulse.Scene.Node>(this._reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<Pulse.Scene.BitmapTextNode>("Free_txt");
                                    if (list != null && list.Any())
                                    {
                                        // Adds a NeedUpdate component set to false before the
                                        // Free_txt labels are overwritten; every place that
                                        // rewrites these labels does the same.
                                        entity.AddComponent("NeedUpdate", false);
                                        // Formats the totalValue of the first selected button for
                                        // this reel with FormatLongCoins1K; every Free_txt label
                                        // on the icon gets the same text.
                                        var newText = NumberFormatter.FormatLongCoins1K(selectedButtons.FirstOrDefault(x => x.index == reel).totalValue, false, 0);
                                        foreach (var bitmapTextNode in list)
                                        {
                                            bitmapTextNode.Text = newText;
                                        }
                                    }
                                    this._reelEngine.StartAnimation(entity, "Free");
                                }
                                else
                                {
                                    this._reelEngine.StartAnimation(entity, "pic_scatter");
                                }
                            }
                        }
                    }
                }
            }

            // Fade is enabled whether or not the bonus matched, and before the base handler runs.
            this._fadeReelsProvider.EnableFade(true);
            base.OnStateEntered(currentResponse, previousResponse);
        }

        protected override async Task OnBonusUpdated()
        {
            // The last entry of selectedButtons is taken as the newest pick, and its index names
            // the reel whose scatters are revealed.
            IRoundButton selectedButton = this.BonusGame.BonusResponse.currentRound.selectedButtons.LastOrDefault();

            for (int i = 0; i < this._reelEngine.ReelConfig.LineCount; i++)
            {
                Entity entity = this._reelEngine.GetReelStopedEntities(selectedButton.index, i, true).FirstOrDefault();
                if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                {
                    var list = entity.Get<Pulse.Scene.Node>(this._reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<Pulse.Scene.BitmapTextNode>("Free_txt");
                    if (list != null && list.Any())
                    {
                        entity.AddComponent("NeedUpdate", false);
                        var newText = NumberFormatter.FormatLongCoins1K(selectedButton.totalValue, false, 0);
                        foreach (var bitmapTextNode in list)
                        {
                            bitmapTextNode.Text = newText;
                        }
                    }

                    // Replaces the idle pic_scatter animation with Free once the picked value is
                    // written.
                    this._reelEngine.StopAnimation(entity, "pic_scatter");
                    this._reelEngine.StartAnimation(entity, "Free");

                    // Stopping before playing restarts free_win if a previous pick's sound is
                    // still running; the ?. skips both calls when the model has no such sound.
                    this._reelsSoundModel.GetSoundInstance("free_win")?.Stop("");
                    this._reelsSoundModel.GetSoundInstance("free_win")?.Play("");
                }
            }
        }

        /// <summary>
        /// Copies free-spin and rebuy info from the bonus response into the current spin response;
        /// a null value leaves the response's existing info as it was. OnBonusFinishing calls it
        /// first.
        /// </summary>
        protected virtual void ProcessBonusResults()
        {
            if (this.BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                this.StateMachine.CurrentResponse.FreeSpinsInfo = this.BonusGame.BonusResponse.FreeSpinsInfo;
            }

            if (this.BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                this.StateMachine.CurrentResponse.FreeSpinReBuyInfo = this.BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }
        }

        /// <summary>
        /// Finishing runs four scans in order. Unpicked reels' scatters show their values and play
        /// Free_dis, and picked reels' scatters play Free_win with sound. After the Free_win
        /// duration, the Free_win scatters and then the Free_dis scatters are switched to static
        /// states.
        /// </summary>
        protected override async Task OnBonusFinishing()
        {
            List<IRoundButton> selectedButtons = this.BonusGame.BonusResponse.currentRound.selectedButtons;

            this.ProcessBonusResults();

            if (this.StateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                this.StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            }

            List<IRoundButton> notSelectedButtons = this.BonusGame.BonusResponse.currentRound.notSelectedButtons;
            int counter = 0;
            // Buttons are assigned in scan order, not by index: the counter-th scatter found on
            // any reel listed in notSelectedButtons receives notSelectedButtons[counter]. E.g.
            // unpicked buttons for reels 0 and 3 with scatters on reels 0, 2 and 3 give reel 0 the
            // first button, skip reel 2 and give reel 3 the second. The Count check keeps counter
            // inside the list.
            for (int reel = 0; reel < this._reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int j = 0; j < this._reelEngine.ReelConfig.LineCount; j++)
                {
                    Entity entity = this._reelEngine.GetReelStopedEntities(reel, j, true).FirstOrDefault();
                    if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                    {
                        if (notSelectedButtons.Count > counter && notSelectedButtons.Any(x => x.index == reel))
                        {
                            IRoundButton notSelectedButton = notSelectedButtons[counter];

                            var list = entity.Get<Pulse.Scene.Node>(this._reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<Pulse.Scene.BitmapTextNode>("Free_txt");
                            if (list != null && list.Any())
                            {
                                entity.AddComponent("NeedUpdate", false);
                                var newText = NumberFormatter.FormatLongCoins1K(notSelectedButton.totalValue, false, 0);
                                foreach (var bitmapTextNode in list)
                                {
                                    bitmapTextNode.Text = newText;
                                }
                            }
                            this._reelEngine.StopAnimation(entity, "pic_scatter");
                            this._reelEngine.StartAnimation(entity, "Free_dis");

                            counter++;
                        }
                    }
                }
            }

            // Reels absent from notSelectedButtons are treated as picked; their scatters play
            // Free_win together with the scatter's icon sound.
            for (int reel = 0; reel < this._reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int j = 0; j < this._reelEngine.ReelConfig.LineCount; j++)
                {
                    Entity entity = this._reelEngine.GetReelStopedEntities(reel, j, true).FirstOrDefault();
                    if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                    {
                        if (!notSelectedButtons.Any(x => x.index == reel))
                        {
                            this._reelEngine.StopAnimation(entity, "pic_scatter");
                            this._reelEngine.StartAnimation(entity, "Free_win");
                            this._iconSoundModel.GetIconSound(this._scatterId).Play("");
                        }
                    }
                }
            }

            // Waits for the Free_win length of icon id 1 so the win animations finish before they
            // are frozen.
            await Task.Delay(this._reelEngine.IconAnimationHelper.GetAnimDurationByIconId(1, "Free_win"));

            // Freezes each Free_win scatter into Free_win_static and stops its icon sound.
            for (int reel = 0; reel < this._reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int j = 0; j < this._reelEngine.ReelConfig.LineCount; j++)
                {
                    Entity entity = this._reelEngine.GetReelStopedEntities(reel, j, true).FirstOrDefault();
                    if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                    {
                        if (!notSelectedButtons.Any(x => x.index == reel))
                        {
                            this._reelEngine.StopAnimation(entity, "Free_win");
                            this._reelEngine.SwitchIconToState(entity, "Free_win_static");
                            this._iconSoundModel.GetIconSound(this._scatterId).Stop("");
                            counter++;
                        }
                    }
                }
            }

            // The counter restarts so this scan repeats the first scan's selection exactly and
            // freezes the same scatters into Free_dis_static.
            counter = 0;
            for (int reel = 0; reel < this._reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int j = 0; j < this._reelEngine.ReelConfig.LineCount; j++)
                {
                    Entity entity = this._reelEngine.GetReelStopedEntities(reel, j, true).FirstOrDefault();
                    if (entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _scatterId)
                    {
                        if (notSelectedButtons.Count > counter && notSelectedButtons.Any(x => x.index == reel))
                        {
                            this._reelEngine.StopAnimation(entity, "Free_dis");
                            this._reelEngine.SwitchIconToState(entity, "Free_dis_static");
                            counter++;
                        }
                    }
                }
            }

            // Fade is switched off only after every scatter has reached a static state, then the
            // state machine resumes.
            this._fadeReelsProvider.EnableFade(false);

            this.StateMachine.Resume();

            // clear win lines
            if (this.StateMachine.CurrentResponse.WinPositions != null)
            {
                // Scatter and PayingSpecSymbol entries are stripped so these icons are not shown
                // again among the spin's win positions.
                this.StateMachine.CurrentResponse.WinPositions = this.RemoveWinIcons(this.StateMachine.CurrentResponse.WinPositions, "scatter");
                this.StateMachine.CurrentResponse.WinPositions = this.RemoveWinIcons(this.StateMachine.CurrentResponse.WinPositions, "PayingSpecSymbol");
            }
        }
    }
}
