/*
 * A tutorial popup view that accepts every touch while it is open, fills in the free-spins and
 * multiplier texts, and moves through scene events named by step number. The operation sets the
 * starting and last step. Each NextStep call, from the next button or the back key, sends the
 * current step's event and advances. Past the last step it hides the tutorial and raises
 * OnTutorialCompleted.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonus.UI
{
	public class MegaBonusTutorialView : BaseViews.BonusWheelTutorialTutorialViewBase
	{
		private int _lastStep;

		private readonly IPersonalOffersManager _personalOfferManager;
		public int CurrentStep { get; private set; }


		public MegaBonusTutorialView(Node root, IPersonalOffersManager personalOfferManager) : base(root)
		{
			_personalOfferManager = personalOfferManager;
			// Accepting each touch keeps it from reaching the nodes below; Dispose removes the
			// handler.
			_touch.TouchEvent += BlockingTouchHandler;
		}

		private void BlockingTouchHandler(Node _, AbstractTouchEvent abstractTouchEvent)
		{
			abstractTouchEvent.Accept();
		}

		public void SetPrizeMultiplier(DailyBonusWheelBoosterDTO prizeMultBooster)
		{
			// Wheel info without an x2 booster leaves the text as the scene has it.
			if (prizeMultBooster == null)
				return;
			_prizeMultiplierText.Text = NumberFormatter.Format(prizeMultBooster.Params.EndValue, 2);
		}

		public void SetSpinsInfo(DailyBonusWheelExposableWedgeDTO freeSpinsWedge)
		{
			// The wedge value is truncated to an int, so 1.5 shows the single-spin state. A null
			// value throws.
			if ((int)freeSpinsWedge.Value.Value > 1)
				SpinsCountStates_multi();
			else
				SpinsCountStates_single();
			// Every text node with that id gets the count, not just the first one found.
			Diff.DoForEach(_bonusWheelTutorial.FindAllById<TextRendererNode>("MoreSpinsText"), t => t.Text = freeSpinsWedge.Value.ToString());
		}

		/// <summary>
		/// The empty default lets the event be raised without a null check.
		/// </summary>
		public event Action OnTutorialCompleted = () => { };

		protected override void Dispose(bool disposing)
		{
			_touch.TouchEvent -= BlockingTouchHandler;
			base.Dispose(disposing);
		}

		public void SetTutorialSteps(int step, int lastStep)
		{
			CurrentStep = step;
			_lastStep = lastStep;
		}


		protected override void OnNextBtnClicked()
		{
			base.OnNextBtnClicked();
			ContextMarshaller.Marshal(Game, () => NextStep());
		}

		public bool NextStep()
		{
			var res = false;
			// res is true only if the marshalled delegate ran before Marshal returned; otherwise
			// NextStep returns false.
			ContextMarshaller.Marshal(Game, () => { res = NextStepInner(); });

			return res;
		}

		private bool NextStepInner()
		{
			var format = "step_{0}";
			// The sale variant applies only to the first step while a personal offer is active:
			// step 0 with an offer sends "step_0_sale".
			if (_personalOfferManager.ActiveOffer != null)
				if (CurrentStep == 0)
					format = "step_{0}_sale";
			var eventName = string.Format(format, CurrentStep);

			_bonusWheelTutorial.SendEventIfNeeded(eventName);
			CurrentStep++;

			// Example with start 0 and last 2: the calls send step_0, step_1 and step_2. The third
			// call raises the step to 3, which is past 2, so the tutorial hides and completes.
			if (CurrentStep > _lastStep) {
				BonusWheelTutorial_tutorialHide_Sync(true);
				OnTutorialCompleted();
			}

			return true;
		}
	}
}
