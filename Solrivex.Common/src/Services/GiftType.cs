/*
 * Three gift kinds: shared, fan page and email.
 */
namespace Solrivex.Common.Services
{
    public enum GiftType
    {
        Shared,
        FanPage,
        Email
    }
}
