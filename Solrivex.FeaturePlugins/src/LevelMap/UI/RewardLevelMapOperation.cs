/*
 * Presents the rewards from the latest level-up event and completes with a LevelUpResult. The
 * event is taken from ILevelMapService once and cleared. With no event or no steps, the plain
 * level map operation runs; with a started or finished challenge, the level map operation gets the
 * event and an avatar start level. Otherwise each step is handled in order, and steps without
 * visible gifts only record their level and refresh features for invisible gifts. A games-unlock
 * popup may pick a machine, which Close puts into the result.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Common.Flows;
    using Common.Operations;
    using Common.Services;
    using Common.Util;
    using Features;
    using Features.Login.Initialization;
    using Features.Shop;
    using MetroLog;
    using Network.Api.Common.Dto;
    using Network.Api.Game.Dto;
    using Network.Api.LevelMap.Dto;
    using Network.Api.Payment.Dto;
    using Network.Api.Slots.Dto;
    using Services;
    using Shared.Utils;

    public class RewardLevelMapOperation : AsyncOperationWithResultBase<LevelUpResult>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<RewardLevelMapOperation>();
        /// <summary>
        /// Number of levels before the first rewarded step at which the avatar starts jumping.
        /// </summary>
        public const int AvatarJumpsBeforeReward = 1;
        private readonly LevelUpGift _levelUpGift;
        private readonly ILevelMapService _levelMapService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IPaymentPageService _paymentPageService;
        private LevelMapSpinResultDTO _levelUpEvent;
        /// <summary>
        /// Set only when a games-unlocked popup returns a machine; a later such popup replaces it.
        /// </summary>
        public Machine _selectedMachine;

        public RewardLevelMapOperation(LevelUpGift levelUpGift, IOperationContext context, ILevelMapService levelMapService, IFlowCoordinator flowCoordinator,
            IClientProperties clientProperties, IBalanceUpdater balanceUpdater, IPaymentPageService paymentPageService) : base(context)
        {
            _levelUpGift = levelUpGift;
            _levelMapService = levelMapService;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
            _balanceUpdater = balanceUpdater;
            _paymentPageService = paymentPageService;
        }

        protected override async Task InternalExecute()
        {
            // The service clears its stored event on this call, so a second run would find none.
            _levelUpEvent = _levelMapService.GetAndClearLastLevelUpEvent();

            if (_levelUpEvent == null)
            {
                // nothing to show/collect from the level up event
                // use default level map op
                await Context.StartOperation<LevelMapOperation>(null, null, -1, false);
                Complete(new LevelUpResult());
                return;
            }

            if (_levelUpEvent.Steps == null || _levelUpEvent.Steps.Count == 0)
            {
                // no steps no nothing
                await Context.StartOperation<LevelMapOperation>(null, null, -1, false);
                Complete(new LevelUpResult());
                return;
            }

            // This branch skips AnimateRewarding and passes the event and gift to
            // LevelMapOperation. Its result is passed on, or an empty LevelUpResult when that
            // result is null.
            if (NeedToShowLevelMapForReward())
            {
                int levelToStartJumping = GetLevelToStartAvatarJumping(_levelUpEvent.Steps[0]);

                // need to show level map during the reward
                LevelMapOperation operation = await Context.StartOperation<LevelMapOperation>(_levelUpEvent, _levelUpGift, levelToStartJumping, false).ConfigureAwait(false);
                if (operation.ResultTask.Result != null)
                {
                    Complete(operation.ResultTask.Result);
                }
                else
                {
                    Complete(new LevelUpResult());
                }

                return;
            }

            // doesn't need to show level map, just show rewards
            await AnimateRewarding().ConfigureAwait(false);

            Close();
        }

        private bool NeedToShowLevelMapForReward()
        {
            return _levelMapService.StartedChallenge != null || _levelMapService.FinishedChallenge != null;
        }

        private int GetLevelToStartAvatarJumping(LevelMapRewardedStepDTO step)
        {
            // The result is the largest of step.Level minus 1, 1, LastDisplayedLevel, and the
            // level of the big step before step.Level minus 1. Example: step 10 with
            // LastDisplayedLevel 6 and a big step at 8 gives 9. With LastDisplayedLevel 11 it
            // gives 11, since 8 is not higher.
            int levelToStartAvatarJumping = step.Level - AvatarJumpsBeforeReward;

            if (levelToStartAvatarJumping < 1)
            {
                levelToStartAvatarJumping = 1;
            }

            if (levelToStartAvatarJumping < _levelMapService.LastDisplayedLevel)
            {
                levelToStartAvatarJumping = _levelMapService.LastDisplayedLevel;
            }

            LevelMapStepDTO bigStepBefore = _levelMapService.GetBigStepBefore(step.Level - AvatarJumpsBeforeReward);

            if (bigStepBefore != null && bigStepBefore.Level > levelToStartAvatarJumping)
            {
                levelToStartAvatarJumping = bigStepBefore.Level;
            }

            return levelToStartAvatarJumping;
        }

        private async Task AnimateRewarding()
        {
            // Steps run one at a time: each awaited popup finishes before the next step starts,
            // and every step's level is recorded as last rewarded.
            for (var i = 0; i < _levelUpEvent.Steps.Count; i++)
            {
                LevelMapRewardedStepDTO step = _levelUpEvent.Steps[i];
                bool notLastStep = i + 1 < _levelUpEvent.Steps.Count;

                if (!ShouldShowRewardsForStep(step))
                {
                    await _levelMapService.UpdateLastRewardedLevel(step.Level).ConfigureAwait(false);
                    // Gifts may be null here, so an empty sequence stands in. The refresh runs
                    // only when at least one invisible gift exists.
                    var invisibleGifts = (step.Gifts ?? Enumerable.Empty<LevelMapGiftDTO>()).Where(LevelMapExtensions.IsInvisibleGift).ToList();
                    if (invisibleGifts.Count > 0)
                    {
                        await _flowCoordinator.ExecuteLevelMapFeatureRefreshForGifts(invisibleGifts).ConfigureAwait(false);
                    }
                    continue;
                }

                await ShowRewardPopup(step).ConfigureAwait(false);
            }
        }

        private async Task ShowRewardPopup(LevelMapRewardedStepDTO step)
        {
            // ShouldShowRewardsForStep has already checked that Gifts is not null, but no visible
            // gift may be found. That case is logged and still records the level.
            LevelMapGiftDTO giftDto = step.Gifts.GetFirstVisibleGift();
            if (giftDto == null)
            {
                Log.Warn($"Couldn't find gift for reward popup on level {step.Level}");

                // update last rewarded level, even if there's no gift
                await _levelMapService.UpdateLastRewardedLevel(step.Level).ConfigureAwait(false);
                return;
            }

            // The gift type string picks the popup. A step at the map's EndLevel whose gift is
            // none of the three named types shows the completion popup instead of the ordinary
            // reward popup.
            if (giftDto.Type == "OPEN_GAMES")
            {
                // Read with a default of false.
                bool closeAfterDelay = _clientProperties.Get("levelup.delayClose.enabled", false);

                GamesUnlockedOperation operation = await Context.StartChildOperation<GamesUnlockedOperation>(giftDto.Machines, step.Level, closeAfterDelay, true)
                    .ConfigureAwait(false);

                // A machine is taken only when the child operation has completed with a non-null
                // result.
                if (operation.IsCompleted && operation.ResultTask.Result != null)
                {
                    _selectedMachine = operation.ResultTask.Result;
                }

                // Balance updates resume after the games popup whether or not a machine was
                // chosen.
                _balanceUpdater.ResumeUpdate(true);
            }
            else if (giftDto.Type == "PIGGY_BANK_OPEN")
            {
                await Context.StartOperation<UnlockPiggyOperation>(step).ConfigureAwait(false);
            }
            else if (giftDto.Type == "G_WHEEL_OPEN")
            {
                await UpdateAndShowGWheels().ConfigureAwait(false);
            }
            else if (step.Level == _levelMapService.EndLevel)
            {
                await Context.StartOperation<LevelMapCompletedOperation>(step).ConfigureAwait(false);
            }
            else
            {
                await Context.StartOperation<LevelMapRewardPopupOperation>(step).ConfigureAwait(false);
            }

            // update last rewarded level
            await _levelMapService.UpdateLastRewardedLevel(step.Level).ConfigureAwait(false);
        }

        private bool ShouldShowRewardsForStep(LevelMapRewardedStepDTO step)
        {
            return step.Gifts != null && step.Gifts.Count > 0 &&
                   step.Gifts.Any(gift => !gift.IsInvisibleGift());
        }

        private async Task UpdateAndShowGWheels()
        {
            PaymentPageDTO pp = null;
            // The daily bonus payment page and the mega bonus refresh run concurrently. The page
            // is captured into pp, and both must finish before the mega bonus is shown with it.
            await Task.WhenAll(Task.Run(async () => pp = await GetDailyBonusPaymentPage().ConfigureAwait(false)),
                RefreshMegaBonus()).ConfigureAwait(false);

            await _flowCoordinator.ShowMegaBonusWithoutRefresh(pp).ConfigureAwait(false);
        }

        private async Task RefreshMegaBonus()
        {
            await Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
        }

        private async Task<PaymentPageDTO> GetDailyBonusPaymentPage()
        {
            Maybe<PaymentPageResponse> response =
                await _paymentPageService.ListPaymentPagesByTypes(new List<string> {EnumEx.GetDescription(PpType.DailyBonus)}).ConfigureAwait(false);

            // The request lists only the daily bonus type by its description string, and the same
            // type selects the page from the response.
            return response.Value.GetPaymentPageByType(PpType.DailyBonus);
        }

        public void Close()
        {
            // With an event, the result carries the selected machine if one was chosen.
            // Complete(null) is reached only if Close runs while no event is stored.
            if (_levelUpEvent != null)
            {
                if (_selectedMachine != null)
                {
                    Complete(new LevelUpResult(_selectedMachine));
                }
                else
                {
                    Complete(new LevelUpResult());
                }
            }
            else
            {
                Complete(null);
            }
        }

        protected override Task FinishExecution()
        {
            // Finishing does no extra work and returns an already completed task.
            return Task.FromResult(VoidType.Value);
        }

    }
}
