/*
 * Flow action under the key InitGifts that runs the gifts initialization operation.
 */
namespace Solrivex.Features.Gifts.Initialization
{
    using Solrivex.Common.Flows;
    using Solrivex.Features.Gifts.Services;

    [FlowAction("InitGifts")]
    public class InitGiftsAction : OperationAction<InitGiftsOperation>
    {
    }
}
