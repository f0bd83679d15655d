/*
 * Builds hard-coded RubyRush DTOs in memory, with no network or service calls.
 * CreateRubyRushFakedState returns a state with three coin missions, one coin compensation and ten
 * steps whose goals climb from 20 to 430, with trail progress sitting exactly on the last goal.
 * CreateRubyRushFakedReward wraps a freshly built state from that method together with a
 * placeholder compensation and an updated user. Each call allocates new objects, so a caller can
 * change what it gets back without affecting later calls.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.RubyRush.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.Test
{
    /// <summary>
    /// Static and stateless: nothing is cached between calls.
    /// </summary>
    public static class RubyRushTestState
    {
        /// <summary>
        /// Fills the state by object initializer; fields such as PaymentOptionWrapper and each
        /// mission's Params are left null, so code reading this state must tolerate nulls there.
        /// </summary>
        public static RubyRushStateDTO CreateRubyRushFakedState()
        {
            // Read once so the compensation window and the state end time are all offsets from the
            // same instant; separate DateTime.Now calls would drift apart by the time between
            // them. DateTime.Now is local time, not UTC.
            var nowTime = DateTime.Now;
            // TimeToEnd is nowTime plus 10 hours in ticks, 360,000,000,000 ticks past
            // nowTime.Ticks. Passed to RubyRushViewHelper.SetupRubyProgress, these Steps with
            // TrailProgress 430 give no clamp (the last goal is 430), step 9 as the first goal at
            // or above 430, no advance because it is the last step, previous goal 400, text
            // "30/30", bar values 400, 430, 430 and level text "10".
            var stateDto = new RubyRushStateDTO()
            {
                Cycle = 0,
                Missions = new List<MissionDTO>
                {
                    new MissionDTO()
                    {
                        // Missions stand at 5 of 20, 2 of 10 and 8 of 15, so none is complete; all
                        // three share one TimeToEnd literal which, unlike the state's TimeToEnd,
                        // is not derived from nowTime.
                        GoalDouble = 20,
                        Params = null,
                        ProgressDouble =  5,
                        Reward = 15,
                        TimeToEnd = 21312312313,
                        Type = "coins",
                        
                    },
                    new MissionDTO()
                    {
                        GoalDouble = 10,
                        Params = null,
                        ProgressDouble =  2,
                        Reward = 25,
                        TimeToEnd = 21312312313,
                        Type = "coins",
                        
                    },
                    new MissionDTO()
                    {
                        GoalDouble = 15,
                        Params = null,
                        ProgressDouble = 8,
                        Reward = 40,
                        TimeToEnd = 21312312313,
                        Type = "coins",
                        
                    },
                },
                TimeToEnd = nowTime.AddHours(10).Ticks,
                HasGoldenPass = true,
                PaymentOptionWrapper = null,
                Qb = 1,
                RewardCompensations = new List<CompensationDTO>()
                {
                    new CompensationDTO()
                    {
                        // The window runs from nowTime minus 5 hours to nowTime plus 5 hours in
                        // ticks (one hour is 36,000,000,000 ticks), so the moment this object is
                        // built lies inside it.
                        Type = "coins",
                        End = nowTime.AddHours(5).Ticks,
                        Gifts = null,
                        Id = 1,
                        InboxResource = null,
                        ReceiverUserId = 123,
                        Start = nowTime.AddHours(-5).Ticks
                    }
                },
                Steps = new List<StepDTO>()
                {
                    new StepDTO()
                    {
                        // Idx runs 0 to 9 in list order and goals rise strictly (20, 40, 60, 80,
                        // 100, 120, 140, 180, 400, 430), the ascending order that
                        // SetupRubyProgress's search for the first goal at or above the progress
                        // needs; FreeRewarded and GoldenRewarded are false on every step.
                        Idx = 0,
                        Goal = 20,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Steps 0 to 5 mark each individual reward Rewarded = true while
                                // the step-level FreeRewarded and GoldenRewarded flags stay false,
                                // so reward-level and step-level flags differ in this data.
                                Params = null,
                                Currency = "coins",
                                Rewarded = true,
                                Amount = 2100
                            },
                         },
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // The golden coin reward here equals the free one, 2100 coins.
                                Params = null,
                                Currency = "coins",
                                Rewarded = true,
                                Amount = 2100
                            },
                        }
                        
                    },
                    new StepDTO()
                    {
                        Idx = 1,
                        Goal = 40,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Params carries a JSON object as an escaped string, here count 1
                                // and round 1, and Amount repeats the count.
                                Amount = 1,
                                Params ="{\"count\": 1, \"round\": 1}",
                                Currency = "free_spins",
                                Rewarded = true,
                            },
                        },
                        GoldenRewarded = false,
                        
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // The golden tier doubles the free tier at this step: amount,
                                // count and round are all 2.
                                Amount = 2,
                                Params ="{\"count\": 2, \"round\": 2}",
                                Currency = "free_spins",
                                Rewarded = true,
                            },
                        }
                        
                    },
                    new StepDTO()
                    {
                        Idx = 2,
                        Goal = 60,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Contest booster params hold only a count, with no round field,
                                // equal to Amount.
                                Params ="{\"count\": 1}",
                                Currency = "contest_booster",
                                Rewarded = true,
                                Amount = 1
                            },
                        },
                        GoldenRewarded = false,
                        
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Golden counterpart with count and Amount both 2.
                                Params ="{\"count\": 2}",
                                Currency = "contest_booster",
                                Rewarded = true,
                                Amount = 2
                            },
                        }
                    },
                    new StepDTO()
                    {
                        Idx = 3,
                        Goal = 80,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                 // Params add a type string beside count; the free tier uses
                                 // "small" and the golden tier of this step uses "big".
                                 Amount = 1,
                                 Params = "{\"count\": 1, \"type\":\"small\"}",
                                Currency = "xp_booster",
                                Rewarded = true,
                            },
                        },
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Golden entry with count 2 and type "big".
                                Amount = 2,
                                Params = "{\"count\": 2, \"type\":\"big\"}",
                                Currency = "xp_booster",
                                Rewarded = true,
                            },
                        }
                    },
                    new StepDTO()
                    {
                        Idx = 4,
                        Goal = 100,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Machine free spins carry a machine_id and a count in Params, and
                                // the count matches Amount, 10 here.
                                Amount = 10,
                                Params =  "{\"machine_id\": 109, \"count\":10}",
                                Currency = "machine_free_spins",
                                Rewarded = true
                            },
                        },   
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // The golden tier keeps the same machine_id and doubles count and
                                // Amount to 20.
                                Amount = 20,
                                Params =  "{\"machine_id\": 109, \"count\":20}",
                                Currency = "machine_free_spins",
                                Rewarded = true
                            },
                        }
                    },
                    new StepDTO()
                    {
                        Idx = 5,
                        Goal = 120,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Params nest an object under tempTagReward holding a tagId and a
                                // time string, plus an empty extraParams array; Amount is 1.
                                Amount = 1,
                                Params = "{\"tempTagReward\": {\"tagId\":12, \"time\":\"24h\"}, \"extraParams\":[]}",
                                Currency = "g_reels",
                                Rewarded = true,
                            },
                        },
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Same shape as the free g_reels reward, but with tagId 13.
                                Amount = 1,
                                Params = "{\"tempTagReward\": {\"tagId\":13, \"time\":\"24h\"}, \"extraParams\":[]}",
                                Currency = "g_reels",
                                Rewarded = true,
                            },
                        }
                    },
                    new StepDTO()
                    {
                        Idx = 6,
                        Goal = 140,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // From step 6 on every reward has Rewarded = false, so the first
                                // six steps read as collected at reward level and the last four as
                                // not.
                                Amount = 2100,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        },
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // The golden amount is 21000, ten times the free 2100 at this
                                // step.
                                Amount = 21000,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        }
                    },
                    new StepDTO()
                    {
                        Idx = 7,
                        Goal = 180,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Steps 7 and 8 pay 3000 coins on both tiers, and step 9 pays 3000
                                // on its free tier.
                                Amount = 3000,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        },
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // The golden tier equals the free tier here, unlike step 6.
                                Amount = 3000,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        }
                     },
                    new StepDTO()
                    {
                        Idx = 8,
                        Goal = 400,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // The goal jumps from 180 to 400 here, the largest gap between
                                // consecutive steps (220; every other gap is 20, 40 or 30).
                                Amount = 3000,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        },
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                Amount = 3000,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        }
                    },
                    new StepDTO()
                    {
                        Idx = 9,
                        Goal = 430,
                        FreeRewarded = false,
                        FreeRewards = new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // Final step: its goal of 430 equals TrailProgress, so progress
                                // sits exactly at the top of the trail.
                                Amount = 3000,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        },
                        GoldenRewarded = false,
                        GoldenRewards =  new List<ChallengeRubyRushRewardDTO>()
                        {
                            new ChallengeRubyRushRewardDTO()
                            {
                                // The only reward list in this state with two entries: a
                                // free_spins reward and 2100 coins.
                                Amount = 1,
                                Params = "{\"count\": 1, \"round\": 1}",
                                Currency = "free_spins",
                                Rewarded = false,
                            },
                            new ChallengeRubyRushRewardDTO()
                            {
                                Amount = 2100,
                                Params = null,
                                Currency = "coins",
                                Rewarded = false,
                            },
                        }
                    }
                },
                TotalQualifyBet = 400000,
                TrailProgress = 430
            };
            return stateDto;
        }
        /// <summary>
        /// The nested State is the whole faked state, so its steps, missions and timers match
        /// CreateRubyRushFakedState apart from the instant at which nowTime was read.
        /// </summary>
        public static RubyRushRewardDTO CreateRubyRushFakedReward()
        {
            // Built first and assigned to State below; each call reads DateTime.Now again, so the
            // timers differ slightly between calls.
            var state = CreateRubyRushFakedState();
            // GiftToken is null and Rewards holds one mostly empty compensation whose long
            // ReceiverUserId has the same digits as the user's string UserId further down. In
            // UpdatedUser, BalanceDelta = 5000 is the only delta with a value; every other delta
            // is an explicit null via default.
            var rewardDto = new RubyRushRewardDTO()
            {
                GiftToken = null,
                Rewards = new List<CompensationDTO>()
                {
                    new CompensationDTO()
                    {
                        // Start and End are null here rather than tick values, unlike the
                        // compensation inside the state, so readers of this list must handle a
                        // missing window.
                        End = default(long?),
                        Gifts = new List<CompensationsGiftDTO>()
                        {
                            new CompensationsGiftDTO()
                            {
                                // A single gift with null currency type and params, no multiplier
                                // and Value 0.
                                CurrencyParams = null,
                                CurrencyType = null,
                                UseMultiplier = false,
                                Value = 0
                            }
                        },
                        Id = 1,
                        InboxResource = null,
                        ReceiverUserId = 5157474077245440,
                        Start = default(long?) ,
                        Type = null
                    }
                },
                State = state,
                UpdatedUser = new UpdatedUserDTO()
                {
                    BalanceDelta = 5000,
                    BuzzerBoosterStatus = null,
                    ContestBoosterDelta = default(int?) ,
                    DailyBonusRound = default(int?) ,
                    DailyBonusSpinsDelta = default(int?) ,
                    ExperienceBoosterDelta = default(long?),
                    ExperienceBoosterType = null, 
                    ExperienceDelta = default(double?),
                    FreeSpinCount = default(int?),
                    GemsDelta = default(int?),
                    LevelDelta = default(int?),
                    LivesDelta = default(int?),
                    MachineId = default(long?),
                    ScoreDelta = default(double?),
                    TurboWinsBoosterStatus = null,
                    UsdDelta = default(double?),
                    User = new UserDTO()
                    {
                        Avatar = null,
                        Balance = 4123123123123,
                        CheatUser = true,
                        ContributionBalance = 2452,
                        CreatedTime = 1673341443823,
                        DisplayName = "Great Player",
                        EffectiveSocialId = null,
                        Experience = 1221312312,
                        ForceNotSocial = true,
                        Gems = 50505,
                        Level = 124,
                        Name = "Great Player",
                        SocialId = null,
                        SocialNetwork = null,
                        UserId = "5157474077245440"
                    },
                    VipPointsDelta = default(long?)
                }
            };
            return rewardDto;
            
        }
    }
}
