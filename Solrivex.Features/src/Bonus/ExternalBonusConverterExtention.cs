/*
 * Converts a PlayMinigameBonusResponse from the bonus API into ReelEngine bonus response types. It
 * maps the result, one synthetic round built from the selected and not-selected buttons, and each
 * button's round parameter. Null responses or results convert to null, and nullable numbers
 * default to zero.
 */
using System.Linq;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Common.Util;

namespace Solrivex.Features.Bonus
{
    internal static class ExternalBonusConverterExtention
    {
        public static IExternalBonusResponse ToExternalBonusResponse(this PlayMinigameBonusResponse bonusInfo)
        {
            if (bonusInfo == null || bonusInfo.Result == null)
            {
                return null;
            }
            // The response describes a single play: it never reports a started bonus and has no
            // previous or next round, so BonusGame keeps its round index when handling it.
            return new ReelEngine.NetAPI.ExternalBonusResponse
            {
                BonusFinished = bonusInfo.Result.BonusFinished ?? false,
                BonusStarted = false,
                currentRound = bonusInfo.ToExternalBonusRound(),
                previousRounds = null,
                nextRound = null,
                result = bonusInfo.Result.ToExternalBonusResult(),
                type = bonusInfo.Result.Type,
                BonusType = "",
                UpdatedUser = bonusInfo.Result.UserInfo,
                ServerResponse = bonusInfo

            };
        }


        private static ReelEngine.NetAPI.IBonusRound ToExternalBonusRound(this PlayMinigameBonusResponse bonusInfo)
        {
            if (bonusInfo == null || bonusInfo.Result == null)
            {
                return null;
            }
            // Round fields are fixed: round 0, type default, no attempts left and one used; button
            // lists stay null when the source lists are null.
            return new ReelEngine.NetAPI.BonusRound
            {
                attemps = 0,
                attempsUsed = 1,
                notSelectedButtons = bonusInfo.Result.NotSelectedButtons?.Select(btn => btn.ToExternalBonusButton()).ToList(),
                roundNumber = 0,
                roundType = "default",
                selectedButtons = bonusInfo.Result.SelectedButtons?.Select(btn => btn.ToExternalBonusButton()).ToList()
            };
        }


        private static ReelEngine.NetAPI.IRoundButton ToExternalBonusButton(this MiniGameButtonDto bonusButton)
        {
            if (bonusButton == null)
            {
                return null;
            }

            ReelEngine.NetAPI.RoundButton roundButton = new ReelEngine.NetAPI.RoundButton
            {
                index = bonusButton.Index ?? 0,
                type = bonusButton.Type,
                value = (int)(bonusButton.Value ?? 0d),
                totalValue = bonusButton.Value ?? 0d
            };

            // Only a parameter keyed round becomes an extra gain, of type round, with its string
            // value converted to a double; other parameters are dropped.
            MapEntryStringValue roundMap = bonusButton.Params?.FirstOrDefault(e => e.Key == "round");
            if (roundMap != null)
            {

                DoubleConverter.TryConvert(roundMap.Value, out double gainValue);
                roundButton.extraValues = new System.Collections.Generic.List<ReelEngine.NetAPI.IExtraGain>
                {
                    new ReelEngine.NetAPI.ExtraGain
                    {
                        type = roundMap.Key,
                        value = gainValue
                    }
                };
            }
            return roundButton;
        }

        private static ReelEngine.NetAPI.IExtraGain ToExternalBonusExtraGain(this ExtraGainsDTO item)
        {
            return new ReelEngine.NetAPI.ExtraGain
            {
                type = item.Type,
                value = item.Value ?? 0,
            };
        }


        private static ReelEngine.NetAPI.IRoundPaytableItem ToExternalBonusPaytableItem(this RoundPaytableItemDTO item)
        {
            if (item == null)
            {
                return null;
            }

            ReelEngine.NetAPI.PaytableItem paytableItem = new ReelEngine.NetAPI.PaytableItem
            {
                index = item.Index ?? 0,
                type = item.Type,
                value = item.Value ?? 0,
                totalValue = item.TotalValue ?? 0,
            };
            // A null source list leaves extraValues null rather than empty.
            paytableItem.extraValues = item.ExtraValues?.Select(gains => gains.ToExternalBonusExtraGain()).ToList();
            return paytableItem;
        }


        /// <summary>
        /// Requires at least one winning, since First throws on an empty list; both win amounts and
        /// the name come from that first winning, with a missing amount as zero and a missing name
        /// as empty.
        /// </summary>
        private static ReelEngine.NetAPI.IBonusResult ToExternalBonusResult(this MiniGameBonusResultDTO result)
        {
            return new ReelEngine.NetAPI.BonusResult
            {
                bonusWin = (long)(result.Winnings.First().WinningAmount ?? 0L),
                totalWin = result.Winnings.First().WinningAmount ?? 0L,
                WinName = result.Winnings.First().WinningName ?? string.Empty
            };
        }
    }
}
