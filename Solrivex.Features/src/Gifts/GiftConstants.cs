/*
 * Holds the InitGifts action name as a string constant.
 */
namespace Solrivex.Features.Gifts
{
    public static class GiftConstants
    {
        public static class Actions
        {
            public const string InitGifts = "InitGifts";
        }
    }
}
