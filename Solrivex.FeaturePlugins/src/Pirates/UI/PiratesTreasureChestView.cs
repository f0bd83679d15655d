/*
 * Shows timed tooltips over one treasure chest on a Pirates map. SetupIndexes fixes which map and
 * chest slot this view represents, and ChangeTooltipState uses them to pick a top or bottom
 * tooltip variant. A chest tap, the avast check against a stored client property and the belay
 * check through the manager all end in the timed ShowTooltip. That method holds one pending hide
 * action, which a battle start from the manager can run early.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.FeaturePlugins.Pirates.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesTreasureChestView : RedBeardTreasurechestViewBase
    {
        private readonly IStoredProperties _storedProperties;
        private readonly IPiratesManager _featureManager;
        
        /// <summary>
        /// Keyed by map index 0 to 4; each list is indexed by treasure chest index 0 or 1, and true
        /// selects the "Top" tooltip variant.
        /// </summary>
        private static Dictionary<int, List<bool>> _topDirectionsDictionary = new Dictionary<int, List<bool>>
        {
            {0, new List<bool> {false, true}},
            {1, new List<bool> {true, false}},
            {2, new List<bool> {false, true}},
            {3, new List<bool> {true, false}},
            {4, new List<bool> {true, true}}
        };
        
        public int MapIndex { get; private set; }

        /// <summary>
        /// Hide step of the tooltip currently on screen; it is cleared once run, so it fires at
        /// most once.
        /// </summary>
        private Action _hideAction;
        private int _treasureChestIndex;
        
        public bool TooltipIsShown { get; private set; }

        public PiratesTreasureChestView(Node root, IStoredProperties storedProperties, IPiratesManager featureManager) : base(root)
        {
            _storedProperties = storedProperties;
            _featureManager = featureManager;
            
            _featureManager.BattleStarted += FeatureManagerOnBattleStarted;
        }

        private void FeatureManagerOnBattleStarted()
        {
            // A battle start hides the tooltip at once, and clearing the field makes the timed
            // hide in ShowTooltip do nothing.
            _hideAction?.Invoke();
            _hideAction = null;
        }

        public void SetupIndexes(int treasureChestIndex, int mapIndex)
        {
            _treasureChestIndex = treasureChestIndex;
            MapIndex = mapIndex;
            // Hooked here rather than in the constructor; OnDeinitialize removes it.
            tooltipChestBtnClicked += TooltipChestClicked;
        }

        private void TooltipChestClicked()
        {
            // Taps only open the tooltip while the chest is in its show or static state.
            if (!ChestStates.StateIn("chest_show", "chest_static")) return;
            ShowTooltip(() => ShowTooltip("seise"), () => HideTooltip("seise"));
        }

        public async Task ShowTreasureChestAvastTooltip(Solrivex.Network.Api.Pirates.Dto.PiratesDrowningChestStateDTO treasureChest)
        {
            var currentMapIndex = _featureManager.State.CurrentPosition.MapIndex ?? 0;
            var treasureChestAfterStep = treasureChest.AfterStep ?? 0;
            // Key for one step on one map: map 2 and after-step 3 give "23", and null values count
            // as 0.
            var currentTreasureChestStep = $"{currentMapIndex}{treasureChestAfterStep}";
            var lastTreasureChestAvastTooltipShown =
                _storedProperties.GetClientProperty<string>("pirates.lastTreasureChestAvastTooltipShown",
                    string.Empty);
            // The tooltip appears once per key: a match with the stored value skips it, otherwise
            // the key is saved before the tooltip shows.
            var treasureChestAvastTooltipShown = lastTreasureChestAvastTooltipShown == currentTreasureChestStep;
            if (treasureChestAvastTooltipShown) return;
            await _storedProperties
                .SaveProperty("pirates.lastTreasureChestAvastTooltipShown", currentTreasureChestStep)
                .ConfigureAwait(false);
            ShowTooltip(() => ShowTooltip("avast"), () => HideTooltip("avast"));
        }

        public async Task ShowTreasureChestBelayTooltip(
            Solrivex.Network.Api.Pirates.Dto.PiratesDrowningChestStateDTO treasureChest)
        {
            var currentMapIndex = _featureManager.State.CurrentPosition.MapIndex ?? 0;
            // The manager decides whether the belay tooltip was already shown for this map and
            // chest.
            if (await _featureManager.BelayTooltipIsShown(currentMapIndex, treasureChest)) return;
            ShowTooltip(() => ShowTooltip("belay"), () => HideTooltip("belay"));
        }
        
        /// <summary>
        /// Shows for 4000 ms, runs the hide action, then waits 400 ms more before restoring draw
        /// order. If a battle is running after the first wait, the hide action is skipped; the
        /// draw order and TooltipIsShown are always restored.
        /// </summary>
        public async void ShowTooltip(Action showAction, Action hideAction, bool ignoreBattling = false)
        {
            // Only one tooltip shows at a time; none shows in the tutorial, or during a battle
            // unless ignoreBattling is set.
            if (TooltipIsShown || (!ignoreBattling && _featureManager.IsBattling) || _featureManager.IsTutorial) return;
            _hideAction = hideAction;
            TooltipIsShown = true;
            // Lifts the parent above its siblings while the tooltip shows; the same 120 is taken
            // off after the final delay.
            Parent.DrawOrder += 120;
            showAction.Invoke();
            await Task.Delay(4000);
            if (ignoreBattling || !_featureManager.IsBattling) _hideAction?.Invoke();
            await Task.Delay(400);
            Parent.DrawOrder -= 120;
            TooltipIsShown = false;
            _hideAction = null;
        }

        public void ShowTooltip(string tooltipType)
        {
            ChangeTooltipState(tooltipType, "show");
        }

        public void HideTooltip(string tooltipType)
        {
            ChangeTooltipState(tooltipType, "hide");
        }

        private void ChangeTooltipState(string tooltipType, string state)
        {
            // Example: MapIndex 1 and chest index 0 give true, so "avast" with "show" sends
            // tooltipsChest_avastTop_show; a map index outside 0 to 4 or a chest index above 1
            // throws.
            var top = _topDirectionsDictionary[MapIndex][_treasureChestIndex] ? "Top" : "Bottom";
            TooltipsChest?.SendEventIfNeeded($"tooltipsChest_{tooltipType}{top}_{state}");
        }

        protected override void OnDeinitialize()
        {
            tooltipChestBtnClicked -= TooltipChestClicked;
            
            base.OnDeinitialize();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Undoes the constructor's BattleStarted subscription so the manager stops calling
            // into this view.
            _featureManager.BattleStarted -= FeatureManagerOnBattleStarted;
        }
    }
}
