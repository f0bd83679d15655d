/*
 * Holds the daily draw info action name as a string constant.
 */
namespace Solrivex.Features.DailyDraw
{
    public static class DailyDrawConstants
    {
        public static class Actions
        {
            public const string Info = "daily_draw.info";
        }
    }
}
