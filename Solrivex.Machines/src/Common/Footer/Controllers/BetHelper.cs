/*
 * Maps bet-type strings to an enum and checks bets against thresholds built from the session's
 * min, default and max bets. It also works out the lowest total bet that meets each bet type, as a
 * per-line value times CurrentLine.
 */
using System.Linq;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	public class BetHelper
	{
		public enum BetTypeParam
		{
			Min,
			CustomSmall,
			HalfDefault,
			Default,
			CustomBig,
			HalfMax,
			Max,
			ExtraBet,
			Unknown
		}

		public const string Min = "min";
		public const string CustomSmall = "custom small";
		public const string HalfDefault = "half default";
		public const string Default = "default";
		public const string CustomBig = "custom big";
		public const string HalfMax = "half max";
		public const string Max = "max";
		public const string ExtraBet = "extra bet";
		
		private readonly SlotSession _slotSession;
		
		/// <summary>
		/// Any string that matches no constant, null included, falls to the default case and gives
		/// Unknown.
		/// </summary>
		public static BetTypeParam ToBetTypeEnum(string betTypeParam)
		{
			switch (betTypeParam)
			{
				case Min: return BetTypeParam.Min;
				case CustomSmall: return BetTypeParam.CustomSmall;
				case HalfDefault: return BetTypeParam.HalfDefault;
				case Default: return BetTypeParam.Default;
				case CustomBig: return BetTypeParam.CustomBig;
				case HalfMax: return BetTypeParam.HalfMax;
				case Max: return BetTypeParam.Max;
				case ExtraBet: return BetTypeParam.ExtraBet;
				default: return BetTypeParam.Unknown;
			}
		}
		
		public BetHelper(SlotSession slotSession)
		{
			_slotSession = slotSession;
		}

		/// <summary>
		/// Example with min 1, default 5 and max 25: HalfDefault needs at least 3 and HalfMax at
		/// least 15, while CustomSmall and CustomBig need more than 1 and more than 5. ExtraBet
		/// ignores the bet argument and reads the current bet's flag, and Unknown is always false.
		/// </summary>
		public bool BetQualifies(string betType, double bet)
		{
			var param = ToBetTypeEnum(betType);

			switch (param)
			{
				case BetTypeParam.Default:
					return bet >= _slotSession.DefaultBet;
				case BetTypeParam.Max:
					return bet >= _slotSession.GetMaxBet().Bet;
				case BetTypeParam.Min:
					return bet >= _slotSession.GetMinBet().Bet;
				case BetTypeParam.CustomBig:
					return bet > _slotSession.DefaultBet;
				case BetTypeParam.HalfMax:
					return bet >= (_slotSession.DefaultBet + _slotSession.GetMaxBet().Bet) / 2;
				case BetTypeParam.CustomSmall:
					return bet > _slotSession.GetMinBet().Bet;
				case BetTypeParam.HalfDefault:
					return bet >= (_slotSession.GetMinBet().Bet + _slotSession.DefaultBet) / 2;
				case BetTypeParam.ExtraBet:
					return _slotSession.CurrentBet.IsExtraBet;
				default:
					return false;
			}
		}

        /// <summary>
        /// Every branch scales a per-line bet by CurrentLine. For example, with a default of 5 and
        /// 20 lines, Default gives 100.
        /// </summary>
        public double GetMinQualifyingBet(string betType)
        {
            double currentBet = _slotSession.CurrentBet.Bet;
            double minBet = _slotSession.GetMinBet().Bet;
            double maxBet = _slotSession.GetMaxBet().Bet;
            double defaultBet = _slotSession.DefaultBet;
            double halfDefaultBet = (minBet + defaultBet) / 2;
            double halfMaxBet = (defaultBet + maxBet) / 2;
            var param = ToBetTypeEnum(betType);

            switch (param)
            {
                case BetTypeParam.Default:
                    return defaultBet * _slotSession.CurrentLine;
                case BetTypeParam.Max:
                    return maxBet * _slotSession.CurrentLine;
                case BetTypeParam.Min:
                    return minBet * _slotSession.CurrentLine;
                case BetTypeParam.CustomBig:
                    // The first listed bet above the default, which for an ascending list is the next
                    // bet above it; the max bet when no listed bet exceeds the default.
                    var customBig = _slotSession.MachinesInfo.Bets.FirstOrDefault(b => b.Bet > defaultBet)?.Bet ?? maxBet;
                    return customBig * _slotSession.CurrentLine;
                case BetTypeParam.HalfMax:
                    // First throws if no listed bet reaches the midpoint of the default and max
                    // bets.
                    var halfMax = _slotSession.MachinesInfo.Bets.First(b => b.Bet >= halfMaxBet).Bet;
                    return halfMax * _slotSession.CurrentLine;
                case BetTypeParam.CustomSmall:
                    // Takes the first listed bet whose value differs from the min bet. First
                    // throws if the list is empty or every entry equals the min bet.
                    var customSmall = _slotSession.MachinesInfo.Bets.First(b => System.Math.Abs(b.Bet - minBet) > double.Epsilon).Bet;
                    return customSmall * _slotSession.CurrentLine;
                case BetTypeParam.HalfDefault:
                    // The midpoint is returned as it is and is not snapped to a listed bet, unlike
                    // the HalfMax branch.
                    return halfDefaultBet * _slotSession.CurrentLine;
                case BetTypeParam.ExtraBet:
                    return currentBet * _slotSession.CurrentLine;
                default:
                    return currentBet * _slotSession.CurrentLine;
            }
        }
    }
}
