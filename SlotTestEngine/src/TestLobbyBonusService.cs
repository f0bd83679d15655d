/*
 * Provides a test bonus service whose one working game is the daily bonus wheel. The constructor
 * builds two fixed roulette configurations, and GetDailyBonusInfo hands back the big-win one.
 * PlayDailyBonusGame draws a segment index against that same roulette, weighted by a fixed count
 * table. Both configurations are also exposed for wheel setup. Most other bonus, sharing,
 * invitation and booster calls throw NotImplementedException, while ResetDailyBonusDate and
 * AddJackpot do nothing.
 */
using System.Threading.Tasks;

using Solrivex.Common.Standalone.Dto;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Common.Network.Exceptions;
using System.Collections.Generic;
namespace SlotTestEngine
{
    using System;

    using Solrivex.Common;

    internal class TestLobbyBonusService : IBonusService, IWheelConfigurationProvider
    {
        /// <summary>
        /// Created once and reused by GetIndexes and PlayDailyBonusGame, so every draw comes from
        /// one random sequence.
        /// </summary>
        Random _random;
        List<int> _indexes;
        /// <summary>
        /// Holds one draw count per wheel segment, paired by position with the segments sorted from
        /// highest to lowest roulette value. The highest value gets 7 entries and the lowest gets
        /// 30007. The counts sum to 99999, which is the length of every list GetIndexes returns.
        /// </summary>
        private List<int> _hardCodedPercentage;

        public event Action MegaBonusWon;

        public TestLobbyBonusService()
        {
            _random = new Random();
            _indexes = new List<int>();

            _hardCodedPercentage = new List<int>
                      {
                          7,
                          16,
                          31,
                          63,
                          125,
                          250,
                          500,
                          1000,
                          2000,
                          3000,
                          5000,
                          8000,
                          12000,
                          18000,
                          20000,
                          30007
                      };


            // Holds sixteen roulette values, matching the sixteen counts above. GetIndexes ranks
            // segments by these values, so changing them changes which segment is rarest.
            _bigWinConfiguration =  new SaBigWinDailyBonusInfo
            {
                DaysInARow = 0,
                RouletteParams = new List<double>
                                                {
                                                    20,
                                                    2.5d,
                                                    2,
                                                    4,
                                                    1.5d,
                                                    3.5d,
                                                    1.5d,
                                                    1.8d,
                                                    2,
                                                    3,
                                                    4.5d,
                                                    1.5d,
                                                    1.2d,
                                                    2.2d,
                                                    1.8d,
                                                    2.5d
                                                },
                WinMultipliers = new List<double?> { 1, 1, 1, 1, 1 },
                CountOfSpins = 1,
                Jackpot = 1000000000
            };

            // Stored and exposed by GetDailyBonusConfiguration. GetIndexes and GetDailyBonusInfo
            // do not use it; both read the big-win configuration.
            _dailyBonusInfoConfiguration = new SaDailyBonusInfo
                        {
                            DaysInARow = 0,
                            RouletteParams = new List<double>
                                                            {
                                                                1000000000,
                                                                750000,
                                                                1000000,
                                                                4100000,
                                                                1500000,
                                                                4500000,
                                                                8500000,
                                                                10000000,
                                                                18500000,
                                                                3000000,
                                                                45000000,
                                                                105000000,
                                                                12000000,
                                                                22000000,
                                                                18000000,
                                                                2500000
                                                            },
                            WinMultipliers = new List<double?> { 1, 1, 1, 1, 1 },
                            CountOfSpins = 1,
                            Jackpot = 1000000000
                        };
        }
        /// <summary>
        /// Builds a weighted pool of segment indexes. It copies the big-win roulette values and
        /// bubble-sorts them in descending order, swapping a parallel list of original indexes
        /// alongside. It then keeps picking a random remaining position and appending that
        /// position's index until every count from _hardCodedPercentage is used up. Example: value
        /// 20 at index 0 sorts first and is appended 7 times, while 1.2 at index 12 sorts last and
        /// is appended 30007 times.
        /// </summary>
        private List<int> GetIndexes()
        {
            var tInits = _bigWinConfiguration.RouletteParams.ToArray();
            var winIndexes = new List<int>();

            for (int i = 0; i < tInits.Length; i++)
            {
                winIndexes.Add(i);
            }

            // Swaps happen only on strict less-than, so equal values keep their original order;
            // for example, the 2.5 at index 1 stays ahead of the 2.5 at index 15.
            for (int i = 0; i < tInits.Length; i++)
                for (int j = 0; j < tInits.Length - i - 1; j++)
                    if (tInits[j] < tInits[j + 1])
                    {
                        double t = tInits[j];
                        tInits[j] = tInits[j + 1];
                        tInits[j + 1] = t;
                        int bis = winIndexes[j];
                        winIndexes[j] = winIndexes[j + 1];
                        winIndexes[j + 1] = bis;
                    }

            List<int> newIndexes = new List<int>();

            // Works on a copy because counts are decremented and removed below; using
            // _hardCodedPercentage directly would leave it empty after the first call.
            List<int> currentPercentage = new List<int>(_hardCodedPercentage);

            while (currentPercentage.Count > 0)
            {
                // t indexes currentPercentage and winIndexes together, which requires at least as
                // many roulette values as counts.
                int t = _random.Next(0, currentPercentage.Count);
                newIndexes.Add(winIndexes[t]);
                currentPercentage[t]--;

                // Removing an exhausted position from both lists keeps them aligned. The random
                // order of picks does not change how often each index appears in the result.
                if (currentPercentage[t] == 0)
                {
                    currentPercentage.RemoveAt(t);
                    winIndexes.RemoveAt(t);
                }
            }

            return newIndexes;
        }

        public System.Threading.Tasks.Task InvitedUser(long userId)
        {
            throw new NotImplementedException();
        }

        public Task<CollectFriendJoinedGameRewardResponse> CollectMobileFriendJoinedGameReward()
        {
            throw new NotImplementedException();
        }

        public Task<FriendJoinedGameRewardInfoResponse> GetMobileFriendJoinedGameReward()
        {
            throw new NotImplementedException();
        }

        public Task<HourlyBonusInfo> GetHourlyBonusInfo()
        {
            throw new NotImplementedException();
        }

        public Task<UpdatedUser> GetAdvertisementReward()
        {
            throw new NotImplementedException();
        }

        public Task<HourlyBonusInfo> CollectHourlyBonus(bool collectReward)
        {
            throw new NotImplementedException();
        }

        public Task<Maybe<ExperienceBoosterInfoResponse>> GetExperienceBoosterInfo()
        {
            throw new NotImplementedException();
        }

        public Task<Maybe<ProgressiveBonusInfo>> GetProgressiveBonusInfo()
        {
            throw new NotImplementedException();
        }

        public Task<Maybe<ProgressiveBonusInfo>> CollectProgressiveBonus()
        {
            throw new NotImplementedException();
        }

        public Task<InvitationBonusInfo> CollectInvitationBonus(IEnumerable<string> ivitationIds)
        {
            throw new NotImplementedException();
        }

        public Task<InvitationInfoResponse> GetInvitationInfo()
        {
            throw new NotImplementedException();
        }

        public Task<Maybe<DailyBonusInfo>> GetDailyBonusInfo()
        {
            // Returns the big-win configuration, the same roulette GetIndexes weights, so the
            // wheel shown and the index drawn refer to one segment list. FuncEx and MaybeEx wrap
            // it into the Task<Maybe<DailyBonusInfo>> result.
            return FuncEx.Do(
                 FuncEx.Try<DailyBonusInfo, SegmentableConfigNotFoundException>(
                     MaybeEx.Try(
                         FuncEx.Make(() => Task.FromResult(_bigWinConfiguration)))));
        }

        public Task<DailyBonusGameResult> PlayDailyBonusGame()
        {
            // Rebuilds the full 99999-entry pool on every call, then picks one entry uniformly.
            // Segment index 0 therefore wins 7 times in 99999, and index 12 wins 30007 times in
            // 99999.
            var indexes = GetIndexes();
            var winIndex = indexes[_random.Next(0, indexes.Count)];
            // The reward is the same whichever segment wins: zero gems and a balance bonus of 20.
            return Task.FromResult(new DailyBonusGameResult()
            {
                GemsBonus = 0,
                GameResults = new GameResults { WinIndex = winIndex, BalanceBonus = 20 },
                DailyBonusPlayedGift = new SocialGiftBonus { }
            });
        }

        public Task<DailyBonusWheelResult> PlayMegaBonusGame(int startRound)
        {
            throw new NotImplementedException();
        }

        public Task<DailyBonusWheelResult> PlayMegaBonusGame()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Completes immediately without changing any state.
        /// </summary>
        public Task ResetDailyBonusDate()
        {
            return Task.FromResult(0);
        }

        public Task<SocialBonusInfo> CollectSocialBonus()
        {
            throw new NotImplementedException();
        }

        public Task ClickOnSharingBonusLink(long userId)
        {
            throw new NotImplementedException();
        }

        public Task<SharingBonusConfigResponse> GetSharingBonusConfig()
        {
            throw new NotImplementedException();
        }

        public Task<SharingBonusResponse> CollectSharingBonus()
        {
            throw new NotImplementedException();
        }

        public Task<CollectFriendJoinedGameRewardResponse> CollectJoiningFriendsReward()
        {
            throw new NotImplementedException();
        }

        public Task<FriendJoinedGameRewardInfoResponse> GetJoiningFriendsRewardInfo()
        {
            throw new NotImplementedException();
        }

        public Task<Maybe<DailyBonusWheelInfo>> GetDailyBonusWheelInfo()
        {
            throw new NotImplementedException();
        }

        public Task<PiggyBankResponse> GetPiggyBankState()
        {
            throw new NotImplementedException();
        }

        private readonly DailyBonusInfo _bigWinConfiguration;
        private readonly DailyBonusInfo _dailyBonusInfoConfiguration;

      

        /// <summary>
        /// Cast with as, so this returns null when the stored object is not an SaDailyBonusInfo.
        /// </summary>
        public SaDailyBonusInfo GetBigWinConfiguration()
        {
            return _bigWinConfiguration as SaDailyBonusInfo;
        }

        public SaDailyBonusInfo GetDailyBonusConfiguration()
        {
            return _dailyBonusInfoConfiguration as SaDailyBonusInfo;
        }


        public void AddJackpot()
        {
            
        }

        /// <summary>
        /// An explicit implementation lets this member share its name and empty parameter list with
        /// the public GetExperienceBoosterInfo, which has a different return type; both throw.
        /// </summary>
        Task<XpBoosterInfo> IBonusService.GetExperienceBoosterInfo()
        {
            throw new NotImplementedException();
        }

        public Task<XpBoosterInfo> UseExperienceBooster(XpBoosterType type)
        {
            throw new NotImplementedException();
        }

        public Task<Maybe<DailyBonusWheelInfo>> GetMegaBonusWheelInfo()
        {
            throw new NotImplementedException();
        }
    }
}
