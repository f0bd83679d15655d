/*
 * Walks the player through a server-driven survey popup: the operation hands in the first
 * question, each button answer is posted through the lobby service, and the reply becomes the next
 * question shown. The question Type picks the view panel: stars, recommend, improve or end. A null
 * reply or one with a null Type closes the popup as finished, and any request failure is tracked
 * and closes it. _question is the state every handler shares; SetFirstQuestion is expected to run
 * before OnInitialize, which shows that question.
 */
using System;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.LocalRating.UI
{
	using Solrivex.Features.LocalRating.ClientEvents;

	public class LocalRatingController : OperationControllerBase<LocalRatingOperation, LocalRatingView>
	{
		private readonly ILobbyService _lobbyService;
		private readonly ICustomerSupport _customerSupport;
		private readonly ILocalRatingClientEvents _localRatingClientEvents;

		private SurveyQuestionDto _question;

		public LocalRatingController(LocalRatingView view,
									 LocalRatingOperation operation,
									 ILobbyService lobbyService, 
									 ICustomerSupport customerSupport,
									 ILocalRatingClientEvents localRatingClientEvents)
			: base(view, operation)
		{
			_lobbyService = lobbyService;
			_customerSupport = customerSupport;
			_localRatingClientEvents = localRatingClientEvents;
		}

		/// <summary>
		/// True only once the server has sent the end question; reported when the popup is closed.
		/// </summary>
		public bool IsSurveyFinished => _question?.Type == "end";

		public void SetFirstQuestion(SurveyQuestionDto question)
		{
			// question is dereferenced here, so the first question must not be null.
			_localRatingClientEvents.TrackDisplayed(question.SurveyKey);
			_question = question;
		}

		protected override void OnInitialize()
		{
			// Close uses the action variant because CloseClicked is synchronous; the other four
			// handlers return tasks.
			SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
			SetupEventHandler(act => View.RateUsBtnClicked += act, act => View.RateUsBtnClicked -= act, RateUsClicked);
			SetupEventHandler(act => View.NoBtnClicked += act, act => View.NoBtnClicked -= act, NoClicked);
			SetupEventHandler(act => View.YesBtnClicked += act, act => View.YesBtnClicked -= act, YesClicked);
			SetupEventHandler(act => View.AgreeBtnClicked += act, act => View.AgreeBtnClicked -= act, AgreeClicked);

			SetupQuestion(_question);
		}

		private void SetupQuestion(SurveyQuestionDto question)
		{
			// A null or typeless reply ends the survey: the close is tracked as finished and the
			// operation completes.
			if (question == null || question.Type == null)
			{
				// _question still holds the previous question here, so its SurveyKey is the one
				// reported.
				_localRatingClientEvents.TrackClosed(true, _question.SurveyKey);
				Operation.Complete(VoidType.Value);
				return;
			}

			_question = question;
			// A Type matching none of the cases still replaces _question but changes no panel.
			switch (question.Type)
			{
				case "stars":
					View.ShowStars();
					break;
				case "recommend":
					View.ShowRecommend();
					break;
				case "improve":
					View.ShowImprove();
					break;
				case "end":
					View.ShowEnd();
					break;
			}
		}

		private async Task AgreeClicked()
		{
			// Agree on an improve question first opens customer support and waits for it, then
			// posts the answer.
			if (_question.Type == "improve")
			{
				await _customerSupport.Open().ConfigureAwait(false);
			}
			await ProcessToNextQuestion("agree").ConfigureAwait(false);
		}

		private async Task YesClicked()
		{
			await ProcessToNextQuestion("yes").ConfigureAwait(false);
		}

		private async Task NoClicked()
		{
			await ProcessToNextQuestion("no").ConfigureAwait(false);
		}

		private async Task RateUsClicked()
		{
			// The answer is the star count as text, e.g. four checked stars send "4".
			await ProcessToNextQuestion(View.GetNumStars().ToString()).ConfigureAwait(false);
		}

		private async Task ProcessToNextQuestion(string answer)
		{
			try
			{
				// The request carries the current question's QuestionKey, SurveyKey and Uuid
				// together with the answer.
				var question = await _lobbyService.SurveyAnswer(new SurveyAnswerRequest
				{
					Answer = answer,
					QuestionKey = _question.QuestionKey,
					SurveyKey = _question.SurveyKey,
					Uuid = _question.Uuid
				}).ConfigureAwait(false);
				SetupQuestion(question);
			}
			catch (Exception ex)
			{
				// A failure closes the popup instead of retrying; the survey key comes from the
				// still unanswered question.
				_localRatingClientEvents.TrackFailed(ex.ToString(), _question.SurveyKey);
				Operation.Complete(VoidType.Value);
			}
		}

		private void CloseClicked()
		{
			// Reports whether the end question had been reached when the player closed.
			_localRatingClientEvents.TrackClosed(IsSurveyFinished, _question.SurveyKey);
			Operation.Complete(VoidType.Value);
		}
	}
}
