/*
 * Base for operations that show a popup. InternalExecute creates a controller and view,
 * initializes both, shows the view through the context's view context and then starts the
 * controller. FinishExecution stops the controller, hides the view and calls AfterHide. Subclasses
 * hook in via OnCreated, OnInitialized, OnShown and OnStarted, and can turn off animation, spinner
 * or fogging handling. Since the base Execute runs FinishExecution even after a failure, a popup
 * whose controller was set is still stopped and hidden.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.View;
using Solrivex.Common.View.Animations;
using Solrivex.Shared.Utils;
using System;
using System.Threading.Tasks;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Common.Operations
{
	public abstract class PopupOperation<TController, TView, TResult> : AsyncOperationWithResultBase<TResult>, IPopupOperation, IBackHandler
		where TController : IController<TView> where TView : Node
	{
		private readonly IControllerFactory _controllerFactory;

		protected IControllerFactory ControllerFactory => _controllerFactory;

		public abstract bool HandleBackKey();

		public PopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context)
		{
			_controllerFactory = controllerFactory;
		}

		IController IPopupOperation.Controller => Controller;

		Node IPopupOperation.View => View;

		public TController Controller { get; protected set; }
		public TView View { get; protected set; }

		protected override async Task InternalExecute()
		{
			InitControllerAndView(out var controller, out var view);

			// If an InitControllerAndView override returns neither controller nor view, nothing is
			// shown. FinishExecution then skips teardown because Controller stays null.
			var controllerAndViewWasNotInitialized = controller == null && view == null;
			if(controllerAndViewWasNotInitialized)
				return;

			Controller = controller;
			View = view;
			OnCreated();

			View.Initialize();
			await Controller.Initialize().ConfigureAwait(false);
			OnInitialized();

			// Setting Interrupted during initialization skips showing and starting.
			// FinishExecution still stops the controller and hides the view, because Controller is
			// already set.
			if(Interrupted) return;

			using(WithReplacedAnimationFactory(ManualAnimation ? 
				new NoAnimationAnimationFactory() :
				Context.ViewContext.AnimationFactory))
			{
				await Context.ViewContext.Show(View, ManualSpinner, ManualFogging).ConfigureAwait(false);
			}
			
			OnShown();
			await Controller.Start().ConfigureAwait(false);
			OnStarted();
		}

		/// <summary>
		/// Swaps the view context's animation factory and returns a disposable that puts the
		/// previous one back, so the override lasts only for the using block.
		/// </summary>
		private IDisposable WithReplacedAnimationFactory(IAnimationFactory animationFactory)
		{
			var defaultAnimationFactory = Context.ViewContext.AnimationFactory;
			Context.ViewContext.AnimationFactory = animationFactory;
			return new DisposeAction(() => Context.ViewContext.AnimationFactory = defaultAnimationFactory);
		}

		protected virtual bool ManualAnimation => false;
		
		protected virtual bool ManualSpinner => false;

		protected virtual bool ManualFogging => false;

		public bool Interrupted { get; set; }

		protected override async Task FinishExecution()
		{
			if(Controller != null)
			{
				await Controller.Stop().ConfigureAwait(false);

				using(WithReplacedAnimationFactory(ManualAnimation ?
					new NoAnimationAnimationFactory() :
					Context.ViewContext.AnimationFactory))
				{
					await Context.ViewContext.Hide(View, LazyHide, ManualSpinner).ConfigureAwait(false);
				}
		
				await Controller.AfterHide().ConfigureAwait(false);
			}
		}
		
		protected virtual bool LazyHide => true;

		protected virtual void InitControllerAndView(out TController controller, out TView view)
		{
			controller = _controllerFactory.Create<TController, TView>(this);
			view = controller.View;
		}
		
		protected virtual void OnCreated()
		{
		}

		protected virtual void OnInitialized() { }

		protected virtual void OnShown() { }
		
		protected virtual void OnStarted()
		{
		}
	}
}
