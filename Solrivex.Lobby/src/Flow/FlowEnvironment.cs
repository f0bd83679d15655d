/*
 * Gives a flow its own child operation context under a parent lobby environment. EnsureOpened
 * opens it lazily, and Destroy or Dispose releases it.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Lobby.Services;

namespace Solrivex.Lobby.Flow
{
    public class FlowEnvironment : LobbyExecutionEnvironment, IDisposable
    {
        private readonly IExecutionEnvironment _parentEnvironment;
        private IDisposable _counterSection = null;
        private IOperationContext _childContext = null;

        public FlowEnvironment(LobbyExecutionEnvironment parentEnvironment) : base(
            parentEnvironment.Context, parentEnvironment.Lobby, parentEnvironment.LifetimeScope)
        {
            _parentEnvironment = parentEnvironment;
        }

        /// <summary>
        /// Null until EnsureOpened runs and again after Destroy, even though the base was built
        /// with the parent's context.
        /// </summary>
        public override IOperationContext Context => _childContext;

        public void Dispose()
        {
            Destroy();
        }
        
        public async Task EnsureOpened()
        {
            // Repeat calls return early; after Destroy it can open again.
            if (_childContext != null)
            {
                return;
            }

            // Uses the parent's context, because this instance's Context is still null here.
            _counterSection = _parentEnvironment.Context.StartChildCounterSection();
            _childContext = await _parentEnvironment.Context.StartChildContext(true).ConfigureAwait(false);
            _childContext.BackKeyHandling = BackKeyHandlingStrategy.CloseContext;
            _childContext.AttachExecutionEnvironment(this);
        }

        public void Destroy()
        {
            if (_childContext == null)
            {
                return;
            }

            // Disposes in reverse order of creation, then clears both fields so later Destroy
            // calls do nothing.
            _childContext.Dispose();
            _counterSection.Dispose();
            _childContext = null;
            _counterSection = null;
        }
    }
}
