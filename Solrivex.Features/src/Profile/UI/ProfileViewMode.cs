/*
 * Lists the profile popup's view modes, each mapped to a Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Profile.UI
{
    public enum ProfileViewMode
    {
        [Description("profile")]
        Profile,
        [Description("edit")]
        EditProfile,
        [Description("records")]
        RecordsAndGames,
        [Description("vipBenefit")]
        BenefitsTable,
        /// <summary>
        /// BenefitsFAQ reuses "vipBenefit" from BenefitsTable, so that string alone cannot tell the
        /// two modes apart.
        /// </summary>
        [Description( "vipBenefit" )]
        BenefitsFAQ
    }
}
