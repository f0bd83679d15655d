/*
 * Holds the toast view and creates it when the ToastView property is first read.
 */
using System;
using Autofac;
using Solrivex.Common.View;
using Solrivex.Features.Toasts;
using Pulse;
using Pulse.Content;

namespace Solrivex.Lobby
{
    public class ToastHolder : LazyNodeHolder
    {
        private ToastsView _toastView;

        public ToastHolder(Pulse.Game game, IContentManager contentManager, Func<ILifetimeScope> scopeFactory) : base(game, contentManager, scopeFactory)
        {
        }

        /// <summary>
        /// The view factory is resolved from the scope LazyNodeHolder creates. The view is built
        /// and initialized, then adding it as a child is passed to ContextMarshaller.Marshal with
        /// the game.
        /// </summary>
        protected override void InitInternal(ILifetimeScope scope)
        {
            var viewFactory = scope.Resolve<IViewFactory>();
            _toastView = viewFactory.CreateView<ToastsView>();
            _toastView.Initialize();
            
            ContextMarshaller.Marshal(Game , () => AddChild(_toastView));
        }

        public ToastsView ToastView
        {
            get
            {
                // After Deinit has disposed the children, this read builds a new toast view.
                InitIfNeed();
                return _toastView;
            }
        }
    }
}
