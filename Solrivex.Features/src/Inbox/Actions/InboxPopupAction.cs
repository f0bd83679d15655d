/*
 * Runs the "InboxPopup" flow action. It builds inbox item views from its action description and
 * shows them in a composite popup operation. If that operation reports completion, it stores the
 * operation's result, then starts a separate "DisplayInbox" flow unless the app is disposing.
 * GetLastActionDescription returns the stored result afterwards.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Services;
using MetroLog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Features.Inbox.Actions
{
    [FlowAction("InboxPopup")]
    public class InboxPopupAction : IFlowAction, IBuilderAction, ILastActionDescriptionProvider
    {
        private readonly FlowActionDescription _actionDescription;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IInboxViewItemsCreator _inboxViewItemsCreator;
        private readonly IAppState _appState;

        /// <summary>
        /// Stays null until an Execute run finds the popup operation completed, so
        /// GetLastActionDescription can return null.
        /// </summary>
        private FlowActionDescription _result = null;
        private readonly List<IFlowAction> _additionalActions = new List<IFlowAction>();

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InboxPopupAction");

        public InboxPopupAction(FlowActionDescription actionDescription, IFlowCoordinator flowCoordinator, 
            IInboxViewItemsCreator inboxViewItemsCreator, IAppState appState)
        {
            _actionDescription = actionDescription;
            _flowCoordinator = flowCoordinator;
            _inboxViewItemsCreator = inboxViewItemsCreator;
            _appState = appState;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // A null result means there is nothing to show, so the method returns without opening
            // the popup or starting the DisplayInbox flow.
            var itemViews = await _inboxViewItemsCreator.CreateInboxViewItems(_actionDescription);
            if(itemViews == null)
                return;

            // Uses "open_inbox" when the description has no inbox_type parameter.
            var inboxType = _actionDescription.Params.ContainsKey("inbox_type")
                ? _actionDescription.Params["inbox_type"]
                : "open_inbox";

            var operation = await environment.Context
                .StartOperation<CompositeInboxPopupOperation>(itemViews, inboxType)
                .ConfigureAwait(false);
            // ResultTask is read only when the operation reports completion; otherwise _result
            // keeps its previous value.
            if (operation.IsCompleted)
            {
                _result = operation.ResultTask.Result;
            }

            // The follow-up DisplayInbox flow is skipped while the app state reports disposing.
            if(!_appState.IsDisposing)
                _flowCoordinator.StartFlow(new FlowDescription("DisplayInbox", new FlowActionDescription("DisplayInbox")));
        }

        public FlowActionDescription GetLastActionDescription()
        {
            return _result;
        }

        public List<IFlowAction> ProducedActions => _additionalActions;
    }
}
