/*
 * Shows the tutorial popup when the client property allows it, which is the default; otherwise it
 * completes with false. After the base shows the popup, it passes the steps to the view, advances
 * once so the starting step plays, and moves the view if a position was given. The spinner is
 * hidden on both paths, and the back key advances the tutorial instead of closing it.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Pulse;

namespace Solrivex.Features.MegaBonus.UI
{
	public class ShowMegaBonusTutorialOperation : PopupOperation<MegaBonusTutorialController, MegaBonusTutorialView, bool>
	{
		private readonly IClientProperties _clientProperties;

		private readonly int _currentStep;
		private readonly int _lastStep;
		private readonly Vector2D _moveToPosition;

		protected override bool ManualFogging => true;

		protected override bool ManualSpinner => true;


		public ShowMegaBonusTutorialOperation(int currentStep, int lastStep, Vector2D moveToPosition, IOperationContext context, IControllerFactory factory, IClientProperties clientProperties) : base(context, factory)
		{
			_currentStep = currentStep;
			_lastStep = lastStep;
			_moveToPosition = moveToPosition;
			_clientProperties = clientProperties;
		}


		protected override async Task InternalExecute()
		{
			if (_clientProperties.Get("features.dailyBonus.tutorial.enabled", true))
			{
				await base.InternalExecute();
				Controller.View.SetTutorialSteps(_currentStep, _lastStep);
				// This first advance sends the starting step's event, so the first step on screen
				// is currentStep.
				Controller.View.NextStep();

				// The view moves only when both X and Y are non-zero, so a position such as (0,
				// 100) is ignored.
				if (Math.Abs(_moveToPosition.X) > double.Epsilon && Math.Abs(_moveToPosition.Y) > double.Epsilon)
					Controller.View.TransformModel.Position = Controller.View.TransformWorldToLocal(_moveToPosition);
			}
			else
				Complete(false);
			Context.ViewContext.HideSpinner();
		}

		public override bool HandleBackKey()
		{
			if (View == null || Controller == null)
				return true;
			// While the tutorial runs, the back key's result is whatever NextStep returns; after
			// completion it returns true.
			return !IsCompleted ? Controller.View.NextStep() : true;
		}
	}
}
