/*
 * Base types for operations that run against an IOperationContext. The constructor ties OnCancel
 * to the context's cancel token, and the synchronous variant runs InternalExecute on the thread
 * pool under that same token.
 */
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Common.Operations {
    public abstract class OperationBase : IOperation {
        protected OperationBase(IOperationContext context) {
            Context = context;
            // If the token is already cancelled, Register runs the callback immediately, so
            // OnCancel can fire before derived constructors have finished.
            context.CancelToken.Register(Cancel_Operation);
        }

        public IOperationContext Context { get; private set; }

        private void Cancel_Operation() {
            OnCancel();
        }

        virtual protected void OnCancel() {}

        public abstract Task Execute();
    }

    public abstract class SyncOperationBase : OperationBase {
        protected SyncOperationBase(IOperationContext context) : base(context) {
        }

        protected abstract void InternalExecute();

        public override Task Execute() {
            return Task.Run(InternalExecute,Context.CancelToken);
        }
    }
}
