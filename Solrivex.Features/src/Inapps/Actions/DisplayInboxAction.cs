/*
 * Flow action that tells the top-buttons provider to show the inbox, and has no other work to do.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Common;
    using Solrivex.Common.Flows;

    /// <summary>
    /// Does nothing when the top buttons are not created yet.
    /// </summary>
    [FlowAction("DisplayInbox")]
    public class DisplayInboxAction : IFlowAction
    {
        private readonly ITopButtonsProvider _topButtonsProvider;

        public DisplayInboxAction(ITopButtonsProvider topButtonsProvider)
        {
            _topButtonsProvider = topButtonsProvider;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The null-conditional call skips DisplayInbox while TopButtons is null. With no
            // await, the method runs synchronously and returns a completed task.
            _topButtonsProvider.TopButtons?.DisplayInbox();
        }
    }
}
