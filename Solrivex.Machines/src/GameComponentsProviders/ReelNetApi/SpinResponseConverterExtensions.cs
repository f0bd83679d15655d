/*
 * Converts spin-response DTOs (last bet, free spins, rebuy offers, special symbol groups,
 * completion data, payment options, tutorial state) into ReelEngine.NetAPI types by copying
 * fields. Nested DTOs go through the matching overloads: free-spins info maps its groups through
 * the FreeSpinsGroup overload, and rebuy info maps its payment option and its special groups. Most
 * converters return null for null input. The completion-data converter also returns null for an
 * empty list, and the tutorial converter never returns null. The using aliases bind FreeSpinsInfo,
 * FreeSpinReBuyInfo, PaymentOption and FreeSpinsGroup to the ReelEngine.NetAPI types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using FreeSpinsInfo = ReelEngine.NetAPI.FreeSpinsInfo;
using FreeSpinReBuyInfo = ReelEngine.NetAPI.FreeSpinReBuyInfo;
using PaymentOption = ReelEngine.NetAPI.PaymentOption;
using FreeSpinsGroup = ReelEngine.NetAPI.FreeSpinsGroup;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    internal static class SpinResponseConverterExtensions
    {
        /// <summary>
        /// Null input gives null; otherwise only Bet and Level are carried over.
        /// </summary>
        public static LastBetInfo ToInternalResponse(this LastBetDTO lastBetInfo)
        {
            LastBetInfo result = lastBetInfo == null ? null : new LastBetInfo()
            {
                Bet = lastBetInfo.Bet,
                Level = lastBetInfo.Level
            };
            return result;
        }

        /// <summary>
        /// Null input gives null. Each entry of FreeSpinGroups, and CurrentFreeSpinsGroup, goes
        /// through the FreeSpinsGroup overload, so a null current group becomes a null group rather
        /// than failing. FreeSpinGroups itself is enumerated directly.
        /// </summary>
        public static FreeSpinsInfo ToInternalResponse(this FreeSpinsInfoDTO freeSpinsInfo)
        {
            FreeSpinsInfo result = freeSpinsInfo == null ? null : new FreeSpinsInfo()
            {
                Name = freeSpinsInfo.Name,
                FreeSpinGroups = freeSpinsInfo.FreeSpinGroups.Select(e => e.ToInternalResponse()).ToList(),
                CurrentFreeSpinsGroup = freeSpinsInfo.CurrentFreeSpinsGroup.ToInternalResponse(),
                Event = freeSpinsInfo.Event,
                FreeSpinsAdded = freeSpinsInfo.FreeSpinsAdded,
                TotalFreeSpins = freeSpinsInfo.TotalFreeSpins,
                TotalWin = freeSpinsInfo.TotalWin,
                Parameter = freeSpinsInfo.Parameter,
                ExtraEvents = freeSpinsInfo.ExtraEvents,
                InitialFrom = freeSpinsInfo.InitialFrom
            };
            return result;
        }

        public static FreeSpinReBuyInfo ToInternalResponse(this FreeSpinReBuyInfoDTO freeSpinReBuyInfo)
        {
            // A null SpecGroups stays null instead of becoming an empty list. A null PaymentOption
            // also stays null through its overload.
            FreeSpinReBuyInfo result = freeSpinReBuyInfo == null ? null : new FreeSpinReBuyInfo()
            {
                SpinCount = freeSpinReBuyInfo.SpinCount,
                PaymentOption = ToInternalResponse(freeSpinReBuyInfo.PaymentOption),
                SpecialSymbolGroups = freeSpinReBuyInfo.SpecGroups != null ? ConvertSpecGroups(freeSpinReBuyInfo.SpecGroups) : null
            };
            return result;
        }

        /// <summary>
        /// Called as a plain static method, not an extension. The foreach needs a non-null list.
        /// The result holds one SpecialSymbolGroup per DTO, in input order.
        /// </summary>
        public static List<SpecialSymbolGroup> ConvertSpecGroups(List<DefaultSpecGroupDTO> obj)
        {
            var result = new List<SpecialSymbolGroup>();
            foreach (var freeSpecGroup in obj)
            {
                result.Add(new SpecialSymbolGroup()
                {
                    Positions2d = freeSpecGroup.Positions2d,
                    Positions = freeSpecGroup.Positions,
                    PositionsWin = freeSpecGroup.PositionsWin,
                    PositionsWin2d = freeSpecGroup.PositionsWin2d,
                    PreviousPositions = freeSpecGroup.PreviousPositions,
                    Type = freeSpecGroup.Type,
                    SubType = freeSpecGroup.SubType,
                    CollectCount = freeSpecGroup.CollectCount,
                    TotalJackPotWin = freeSpecGroup.TotalwinDouble ?? freeSpecGroup.TotalWin ?? (double?) null,
                    SymbolId = freeSpecGroup.SymbolId,
                    PreviousSymbolId = freeSpecGroup.PreviousSymbolId,
                    AffectedModules = freeSpecGroup.SpreadModules != null
                        ? freeSpecGroup.SpreadModules.Select(s => s.ToString()).ToList()
                        : null
                });
            }

            return result;
        }
        
        public static List<FreeSpinGameCompletionData> ToInternal(this List<FreeSpinGameCompletionDataDTO> freeSpinGameCompletionDatas)
        {
            // Null and empty input both give null, so callers never receive an empty list from
            // here.
            if (freeSpinGameCompletionDatas == null || !freeSpinGameCompletionDatas.Any())
            {
                return null;
            }
            
            var result = new List<FreeSpinGameCompletionData>();
            // Produces one entry per DTO in input order, copying name, win, values and counter.
            foreach (var dto in freeSpinGameCompletionDatas)
            {
                result.Add(new FreeSpinGameCompletionData()
                {
                    FreeSpinName = dto.FreeSpinName,
                    TotalWin = dto.TotalWin,
                    Values = dto.Values,
                    FreeSpinCounter = dto.FreeSpinCounter
                });
            }

            return result;
        }
        
        public static PaymentOption ToInternalResponse(this PaymentOptionDTO paymentOptionInfo)
        {
            if (paymentOptionInfo == null)
            {
                return null;
            }

            // Name is taken from the first ExtraParams entry whose key is groupName.
            var extraFields = paymentOptionInfo.ExtraParams.FirstOrDefault(par => par.Key == "groupName");
            var result = new PaymentOption()
            {
                Id = paymentOptionInfo.Id,
                Type = paymentOptionInfo.Type,
                Name = extraFields.Value,
                StartValue = paymentOptionInfo.StartValue,
                DiscountInPercent = paymentOptionInfo.DiscountInPercent,
                EndValue = paymentOptionInfo.EndValue,
                Price = paymentOptionInfo.Price,
                ProviderProductId = paymentOptionInfo.ProviderProductId,
                Platform = paymentOptionInfo.Platform,
                ContributionPoints = paymentOptionInfo.ContributionPoints,
                Subscription = paymentOptionInfo.Subscription,
                Fake = paymentOptionInfo.Fake,
                Enabled = paymentOptionInfo.Enabled,
                Default = paymentOptionInfo.Default
            };

            // Every ExtraParams pair, including groupName, is also copied into a new dictionary.
            // Dictionary.Add throws if the same key appears twice in the source.
            result.ExtraParams = new Dictionary<string, string>();
            foreach (var par in paymentOptionInfo.ExtraParams)
            {
                result.ExtraParams.Add(par.Key, par.Value);
            }
            
            return result;
        }

        /// <summary>
        /// Null input gives null. This is the overload that the free-spins info converter uses for
        /// both its group list and its current group.
        /// </summary>
        public static FreeSpinsGroup ToInternalResponse(this FreeSpinsGroupDTO freeSpinsInfo)
        {
            FreeSpinsGroup result = freeSpinsInfo == null ? null : new FreeSpinsGroup()
            {
                Count = freeSpinsInfo.Count,
                UsedCount = freeSpinsInfo.UsedCount,
                Bet = freeSpinsInfo.Bet,
                BetCalculation = freeSpinsInfo.BetCalculation,
                Lines = freeSpinsInfo.Lines,
                Name = freeSpinsInfo.Name,
                Win = freeSpinsInfo.Win,
            };
            return result;
        }

        public static TutorialInfo ToInternal(this TutorialFinishedInfoDTO tutorialInfo)
        {
            // A null DTO and a DTO with a null TutorialFinished both give TutorialFinished = true;
            // only an explicit false gives false. The result is never null.
            TutorialInfo result = tutorialInfo != null ? new TutorialInfo()
            {
                TutorialFinished = tutorialInfo.TutorialFinished.GetValueOrDefault(true)
            } : new TutorialInfo()
            {
                TutorialFinished = true,
            };

            return result;
        }
    }
}
