/*
 * How long a campaign stays disabled; each value carries an upper-case string description.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
    public enum CampaignDisabledMode
    {
        [Description("FOREVER")]
        Forever,

        [Description("TILL_THE_END_OF_CAMPAIGN")]
        TillTheEndOfCampaign
    }
}
