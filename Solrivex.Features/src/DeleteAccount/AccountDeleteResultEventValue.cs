/*
 * Names the two account deletion outcomes reported through AccountDelete, with Description labels.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DeleteAccount
{
    public enum AccountDeleteResultEventValue
    {
        [Description("deleted")]
        Deleted,

        [Description("failed")]
        Failed
    }
}
