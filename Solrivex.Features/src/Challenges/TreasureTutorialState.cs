/*
 * Three tutorial progress states, each tagged with a lowercase Description text.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges
{
    public enum TreasureTutorialState
    {
        [Description("unknown")]
        Unknown,
        [Description("started")]
        Started,
        [Description("finished")]
        Finished
    }
}
