/*
 * Ownership scope; each value carries a string description, "user" or "userAuth".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
    public enum BelongsTo
    {
        [Description("user")] User,
        [Description("userAuth")] Auth
    }
}
