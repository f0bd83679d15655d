/*
 * Shows the tournaments popup as a popup operation that runs its own show animation and fogging
 * instead of the defaults. It routes the back key to the controller's close handler while the
 * operation is still running.
 */
using MetroLog;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    [SuspendAll]
    public class TournamentsPopupOperation : PopupOperation<TournamentsPopupController, TournamentsPopupView, VoidType>
    {
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<TournamentsPopupOperation>();

        public TournamentsPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation
        {
            get { return true; }
        }

        protected override bool ManualFogging
        {
            get { return true; }
        }

        /// <summary>
        /// Always returns true, so the back key counts as handled even after completion. The close
        /// task is not awaited; Log is passed to FireAndForget, and a null Controller skips the
        /// call.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
                Controller?.CloseClicked().FireAndForget(Log);
            return true;
        }
    }
}
