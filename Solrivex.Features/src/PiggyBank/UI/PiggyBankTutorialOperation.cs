/*
 * Defines two tutorial popup pages for the piggy bank, each with its own operation, controller and
 * view. The first page's OK button opens the second page as a child operation, waits for it, and
 * then completes the first page. The second page's OK button completes only itself. The back key
 * completes either page at once. Only the first page tracks a tutorial-opened event, which it does
 * when it initialises.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Services;
using Pulse.Scene;


namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankTutorialOperation : PopupOperation<PiggyBankTutorialController, PiggyBankTutorialView, VoidType>
    {
        public PiggyBankTutorialOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory) { }

        protected override bool ManualFogging => true;

        /// <summary>
        /// Pressing back on the first page closes it without opening the second page.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

    public class PiggyBankTutorial2Operation : PopupOperation<PiggyBankTutorial2Controller, PiggyBankTutorial2View, VoidType>
    {
        public PiggyBankTutorial2Operation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory) { }

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

    public class PiggyBankTutorialController : OperationControllerBase<PiggyBankTutorialOperation, PiggyBankTutorialView>
    {
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;

        public PiggyBankTutorialController(PiggyBankTutorialView view, PiggyBankTutorialOperation operation, IPiggyBankClientEvents piggyBankClientEvents) : base(view, operation)
        {
            _piggyBankClientEvents = piggyBankClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The handler is registered after base.OnInitialize, and the opened event is tracked
            // once per controller initialisation.
            SetupActionEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                NextClicked);
            _piggyBankClientEvents.TrackPiggyBankTutorialOpened();
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// This is async void because it is an event handler, so the view cannot await it. The
        /// first page completes only after the second page's operation has finished. Because of
        /// ConfigureAwait(false), that completion may run off the original context.
        /// </summary>
        private async void NextClicked()
        {
            await Operation.Context.StartChildOperation<PiggyBankTutorial2Operation>().ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }
    }

    public class PiggyBankTutorial2Controller : OperationControllerBase<PiggyBankTutorial2Operation, PiggyBankTutorial2View>
    {
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;

        public PiggyBankTutorial2Controller(PiggyBankTutorial2View view, PiggyBankTutorial2Operation operation, IPiggyBankClientEvents piggyBankClientEvents) : base(view, operation)
        {
            _piggyBankClientEvents = piggyBankClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // On the second page, OK only completes this page, and the waiting first-page handler
            // then completes the first.
            SetupActionEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                NextClicked);
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        private void NextClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }

    /// <summary>
    /// Both views are thin wrappers over their generated popup bases. The controllers subscribe to
    /// okBtnClicked, which comes from those bases.
    /// </summary>
    public class PiggyBankTutorialView : Solrivex.BaseViews.Popups.PopupsPiggyBankPopupIntroViewBase
    {
        public PiggyBankTutorialView(Node root) : base(root)
        {
        }


    }

    public class PiggyBankTutorial2View : Solrivex.BaseViews.Popups.PopupsPiggyBankPopupIntro2ViewBase
    {
        public PiggyBankTutorial2View(Node root) : base(root)
        {
        }


    }
}
