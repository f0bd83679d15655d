/*
 * Names the continues purchase card events, including a failure value, each tagged with a
 * Description string label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ContinuesPurchase.ClientEvents
{
    public enum ContinuesPurchaseCardActions
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("clicked")]
        Clicked,

        [Description("fail")]
        Fail
    }
}
