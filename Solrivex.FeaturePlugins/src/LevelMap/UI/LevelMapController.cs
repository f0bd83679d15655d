/*
 * Controls the level map screen. On initialize it builds a start item and then one item per step
 * in level order, and marks each step done or locked against the shown level. After start, if the
 * map was opened for a level-up, it goes through the rewarded steps from low to high. For each
 * step it moves the progress there, animates the step's item and waits for a reward popup child
 * operation, then saves the step as rewarded. Finally it saves the highest level as displayed.
 * Close is ignored while this runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.Network.Api.LevelMap.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    /// <summary>
    /// Lays out the map from its start to its end level: a shield on each big prize level, a coin
    /// on every other level, the end at the last level. Levels the player passed show done, the
    /// rest locked. The prizes of a level-up are handed out before the map can be closed.
    /// </summary>
    public class LevelMapController : OperationControllerBase<LevelMapOperation, LevelMapView>
    {
        private readonly ILevelMapService _levelMapService;
        private readonly ILevelMapClientEvents _levelMapClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly List<ILevelItem> _items = new List<ILevelItem>();
        /// <summary>
        /// Set only while HandOutRewards runs; it keeps Close from completing the operation
        /// mid-reward.
        /// </summary>
        private bool _rewarding;

        public LevelMapController(LevelMapView view, LevelMapOperation operation, ILevelMapService levelMapService,
            ILevelMapClientEvents levelMapClientEvents, IViewFactory viewFactory, IUserInfoHolder userInfoHolder)
            : base(view, operation)
        {
            _levelMapService = levelMapService;
            _levelMapClientEvents = levelMapClientEvents;
            _viewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            // Reports whether a tutorial is allowed, whether a level-up opened the map, and
            // whether an elapsed or started challenge is waiting to be shown.
            _levelMapClientEvents.LevelMapDisplayed(Operation.AllowTutorial, Operation.LevelUpEvent != null,
                _levelMapService.GetElapsedChallengeToNotify() != null, _levelMapService.StartedChallenge != null);

            BuildItems();
            // Items must exist before progress is shown, because ShowProgress only walks the built
            // items.
            ShowProgress(ShownLevel());
            View.Modes.SendEvent("show");
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);
            // Rewards start after the base start, so the map is up before the first popup opens.
            await HandOutRewards().ConfigureAwait(false);
        }

        private void BuildItems()
        {
            var steps = _levelMapService.State?.Steps;
            if (steps == null)
                return;

            // A set of big levels lets each step be classed with a single lookup.
            var bigLevels = new HashSet<int>(_levelMapService.GetBigStepsFilteringInvisiblePrizes().Select(s => s.Level));
            var start = _viewFactory.CreateView<StartItem>();
            View.ItemsHolder.AddChild(start);

            foreach (var step in steps.OrderBy(s => s.Level))
            {
                ILevelItem item;
                // The end level gets the end item even when it is also a big prize level.
                if (step.Level == _levelMapService.EndLevel)
                    item = _viewFactory.CreateView<EndItem>();
                else if (bigLevels.Contains(step.Level))
                    item = _viewFactory.CreateView<ShieldItem>();
                else
                    item = _viewFactory.CreateView<CoinItem>();

                item.Step = step;
                // Items come from the view factory as scene nodes and are added to the holder
                // directly.
                View.ItemsHolder.AddChild((Node)item);
                _items.Add(item);
            }
        }

        /// <summary>
        /// While a level-up is being rewarded the map shows the level the avatar starts from,
        /// otherwise the player's level.
        /// </summary>
        private int ShownLevel()
        {
            // During a level-up the avatar starts from the old level; the level-up's own steps are
            // then revealed by HandOutRewards.
            if (Operation.LevelUpEvent != null && Operation.LevelToStartJumping > 0)
                return Operation.LevelToStartJumping;
            // Without user info, falls back to the last saved displayed level.
            return _userInfoHolder.User?.Level ?? _levelMapService.LastDisplayedLevel;
        }

        private void ShowProgress(int level)
        {
            foreach (var item in _items)
            {
                if (IsDone(item.Step, level))
                    item.SetDone();
                else
                    item.SetLocked();
            }
        }

        /// <summary>
        /// A null step is never done; a step is done when its level is at or below the shown level.
        /// </summary>
        internal static bool IsDone(LevelMapStepDTO step, int level) => step != null && step.Level <= level;

        private async Task HandOutRewards()
        {
            // An empty level-up rewards nothing and leaves _rewarding false.
            var steps = Operation.LevelUpEvent?.Steps;
            if (steps == null || steps.Count == 0)
                return;

            _rewarding = true;
            try
            {
                // Only steps with visible gifts get a popup, taken from the lowest level up.
                foreach (var step in steps.WithoutInvisibleGifts().OrderBy(s => s.Level))
                {
                    ShowProgress(step.Level);
                    _items.FirstOrDefault(i => i.Step?.Level == step.Level)?.StartAnim();
                    await Operation.Context.StartChildOperation<LevelMapRewardPopupOperation>(step).ConfigureAwait(false);
                    // Saved after each popup, so every step already shown keeps its rewarded
                    // level.
                    await _levelMapService.UpdateLastRewardedLevel(step.Level).ConfigureAwait(false);
                }

                // Uses all steps, including ones left out above. With steps 12 (visible gift) and
                // 14 (only invisible gifts), one popup is shown and 14 is saved as displayed.
                var reached = steps.Max(s => s.Level);
                await _levelMapService.UpdateLastDisplayedLevel(reached).ConfigureAwait(false);
                ShowProgress(reached);
            }
            finally
            {
                // Reset in finally, so a failing popup does not leave the map impossible to close.
                _rewarding = false;
            }
        }

        public void Close()
        {
            // Ignored while rewards are being handed out or after the operation has completed.
            if (_rewarding || Operation.IsCompleted)
                return;

            _levelMapClientEvents.LevelMapClosed();
            Operation.Complete(new LevelUpResult());
        }
    }
}
