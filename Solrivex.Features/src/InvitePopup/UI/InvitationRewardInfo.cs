/*
 * Holds the bonus currency type and the bonus amount per invited friend, taken from the server
 * reward DTO or defaulting to "coins" and 0.
 */
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.InvitePopup.UI
{
    public class InvitationRewardInfo
    {
        private InvitationRewardInfo(string type, double perUserBonus)
        {
            Type = type;
            PerUserBonus = perUserBonus;
        }

        public InvitationRewardInfo() : this("coins", 0) { }

        /// <summary>
        /// A null currency type becomes "coins" and a null bonus becomes 0, so a partly filled DTO
        /// still gives usable values.
        /// </summary>
        public InvitationRewardInfo(FriendJoinedGameRewardInfoDTO invitationInfo) : this(invitationInfo.BonusCurrencyType ?? "coins", invitationInfo.PerUserBonus.GetValueOrDefault())
        {
        }

        public string Type { get; private set; }
        public double PerUserBonus { get; private set; }
    }
}
