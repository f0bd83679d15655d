/*
 * Bag colours with explicit values from 1 to 5, so default(WordsBagType), which is 0, matches no
 * member.
 */
namespace Solrivex.FeaturePlugins.Words
{
    using Shared.Utils;

    public enum WordsBagType
    {
        [Description("blue")]
        Blue = 1,

        /// <summary>
        /// The label is spelled "purpure", unlike the member name.
        /// </summary>
        [Description("purpure")]
        Purple = 2,

        [Description("red")]
        Red = 3,

        [Description("white")]
        White = 4,

        [Description("gold")]
        Gold = 5,
    }
}
