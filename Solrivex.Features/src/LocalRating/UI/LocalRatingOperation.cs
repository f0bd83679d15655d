/*
 * Popup operation that holds the first survey question and hands it to the controller once
 * created. The back key closes the popup and tracks the close, including whether the survey had
 * reached its end.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.LocalRating.UI
{
	using Solrivex.Features.LocalRating.ClientEvents;

	public class LocalRatingOperation : PopupOperation<LocalRatingController, LocalRatingView, VoidType>
	{
		private readonly SurveyQuestionDto _question;
		private readonly ILocalRatingClientEvents _localRatingClientEvents;

		public LocalRatingOperation(SurveyQuestionDto question, IOperationContext context, IControllerFactory controllerFactory, ILocalRatingClientEvents localRatingClientEvents) : base(context, controllerFactory)
		{
			_question = question;
			_localRatingClientEvents = localRatingClientEvents;
		}

		protected override void OnCreated()
		{
			base.OnCreated();
			Controller.SetFirstQuestion(_question);
		}

		public override bool HandleBackKey()
		{
			// The IsCompleted check keeps a repeated back press from completing and tracking
			// twice; the key is reported handled either way.
			if (!IsCompleted)
			{
				Complete(VoidType.Value);
				// Tracking uses the first question's SurveyKey, which is the one this operation
				// holds.
				_localRatingClientEvents.TrackClosed(Controller.IsSurveyFinished, _question.SurveyKey);
			}
			return true;
		}
	}
}
