/*
 * Holds a machine id, a win sum and a gift id for a game bonus gift; the constructor just copies
 * its three arguments into settable properties.
 */
namespace Solrivex.Common.Services
{
    using Autofac;

    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Common.Dto;


    public class GameBonusGift
    {
        public string MachineId { get; set; }

        public double WinSum { get; set; }

        public string GiftId { get; set; }

        public GameBonusGift(string machineId, double winSum, string giftId)
        {
            this.MachineId = machineId;
            this.WinSum = winSum;
            this.GiftId = giftId;
        }
    }
}
