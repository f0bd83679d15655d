/*
 * Lists the profile gender choices, each with a Description string equal to its member name.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Profile.UI
{
    public enum ProfileGender
    {
        [Description("Male")]
        Male,
        [Description("Female")]
        Female,
        [Description("Other")]
        Other
    }
}
