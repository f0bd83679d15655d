/*
 * A scene node that builds its content on first use. InitIfNeed runs Init only while the IsInit
 * flag is clear. Deinit disposes all children and clears the flag, so the next access builds
 * everything again.
 */
using System;
using Autofac;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Lobby
{
    public class LazyNodeHolder : Node
    {
        private readonly Func<ILifetimeScope> _scopeFactory;

        protected bool IsInit;

        public LazyNodeHolder(Pulse.Game game, IContentManager contentManager, Func<ILifetimeScope> scopeFactory) : base(game, contentManager)
        {
            _scopeFactory = scopeFactory;
        }

        protected void InitIfNeed()
        {
            if(IsInit) return;
            Init();
        }

        protected virtual void InitInternal(ILifetimeScope scope) { }

        /// <summary>
        /// Deinit is passed to ContextMarshaller.Marshal with the game, then a new lifetime scope
        /// is taken from the factory for the subclass to resolve from.
        /// </summary>
        public virtual void Init()
        {
            ContextMarshaller.Marshal(Game, Deinit);
            var scope = _scopeFactory();
            InitInternal(scope);
            // The flag is set only after InitInternal returns, so if InitInternal throws, the next
            // InitIfNeed tries again.
            IsInit = true;
        }

        public virtual void Deinit()
        {
            RemoveAllChildren(ComponentRemoveMode.Dispose);
            IsInit = false;
        }
    }
}
