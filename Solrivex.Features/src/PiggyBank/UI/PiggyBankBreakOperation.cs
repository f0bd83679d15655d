/*
 * Downloads and builds the popup scene for the current piggy bank, then runs the piggy bank popup
 * operation as a child with that scene. Only after the child has finished does it complete with an
 * empty result, which signals that the popup flow has ended and carries no data.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.PiggyBank.Services;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankBreakOperation : AsyncOperationWithResultBase<VoidType>
    {
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IPiggyBankResourceLoader _piggyBankResourceLoader;

        public PiggyBankBreakOperation(IOperationContext context, IPiggyBankManager piggyBankManager, IPiggyBankResourceLoader piggyBankResourceLoader) : base(context)
        {
            _piggyBankManager = piggyBankManager;
            _piggyBankResourceLoader = piggyBankResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            var scene = await _piggyBankResourceLoader.DownloadAndCreatePopupView(_piggyBankManager.PiggyBank).ConfigureAwait(false);
            await Context.StartChildOperation<PiggyBankOperation>(false, true, scene, false).ConfigureAwait(false);
            // Completion is reported only after the child operation's task finishes, so anyone
            // awaiting this operation waits for the whole popup.
            Complete(VoidType.Value);
        }

        protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
