/*
 * Pairs a timed experience-booster state with its list of booster configurations as plain settable
 * data.
 */
using Solrivex.Common;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.HourlyBonus.Services
{
    public class XpBoosterInfo
    {
        public TimedValue<ExperienceBoosterStateDTO> State { get; set; }
        public System.Collections.Generic.List<ExperienceBoosterConfigDTO> Config { get; set; }
    }
}
