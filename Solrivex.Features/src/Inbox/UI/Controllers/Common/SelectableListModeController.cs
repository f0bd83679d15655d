using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers.Common
{
    /// <summary>
    /// Icon scroll whose items can be selected: a mediator drives the select-all checkbox, and the
    /// actions that need a selection are enabled and disabled through ISelectDependantActions.
    /// </summary>
    public abstract class SelectableListModeController<TOperation, TView> : IconScrollController<TOperation, TView>, ISelectDependantActions
        where TOperation : IOperation
        where TView : Node, ISelectableScrollView
    {
        protected readonly IViewFactory _viewFactory;

        /// <summary>
        /// Made by GetSelectableMediator when the controller initialises.
        /// </summary>
        protected ISelectableScrollMediator _scroll;

        protected SelectableListModeController(TView view, TOperation operation, IViewFactory viewFactory, ScrollIconDownloader downloader)
            : base(view, operation, downloader)
        {
            _viewFactory = viewFactory;
        }

        public abstract void DisableActions();

        public abstract void EnableActions();

        protected virtual ISelectableScrollMediator GetSelectableMediator()
        {
            return new SelectableScrollMediator(View, this);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _scroll = GetSelectableMediator();
            _scroll.Setup();
        }

        protected override void OnStop()
        {
            _scroll?.Teardown();
            base.OnStop();
        }

        /// <summary>
        /// Brings the select-all checkbox and the dependant actions in step with the selection.
        /// </summary>
        protected void UpdateSelectAllState()
        {
            _scroll?.UpdateSelectAllState();
        }
    }
}
