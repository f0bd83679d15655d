/*
 * Drives the update-to-play popup: the update button calls the store's OpenMe and completes the
 * operation, and the close button only completes it. Handlers are attached in OnInitialize and
 * detached in OnStop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.Common
{
    public class UpdateToPlayController : OperationControllerBase<UpdateToPlayOperation, UpdateToPlayView>
    {
        #region Private fields

        private readonly IStore _store;

        #endregion

        #region ctor

        public UpdateToPlayController(UpdateToPlayView view, UpdateToPlayOperation operation, IStore store) : base(view, operation)
        {
            _store = store;
        }
        #endregion

        protected override void OnInitialize()
        {
            View.UpdateBtnClicked += OnUpdate;
            View.CloseBtnClicked += OnClosed;

        }

        protected override void OnStop()
        {
            View.UpdateBtnClicked -= OnUpdate;
            // Detaching the same handlers keeps view clicks after stop from completing the
            // operation again.
            View.CloseBtnClicked -= OnClosed;        }

        private void OnClosed()
        {
            Operation.Complete(VoidType.Value);
        }

        private void OnUpdate()
        {
            // The store is opened before completion, so the popup closes only after the store call
            // returns.
            _store.OpenMe();
            Operation.Complete(VoidType.Value);
        }
    }
}
