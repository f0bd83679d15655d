/*
 * Names the two slide button states reported through SlideBtn, each with a Description label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.ClientEvents
{
    public enum SlideBtnEventValue
    {
        [Description("collapsed")]
        Collapsed,

        [Description("expanded")]
        Expanded
    }
}
