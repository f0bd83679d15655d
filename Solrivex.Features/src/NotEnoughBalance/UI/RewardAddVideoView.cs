/*
 * Coin reward popup view that counts the coin text up from zero to the reward while the
 * "with_collect" state plays its enter animation.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Features.NotEnoughBalance.UI
{
	public class RewardAddVideoView : PopupsPopupsCoinsRewardViewBase
	{
		public RewardAddVideoView(Node root) : base(root)
		{
		}

		/// <summary>
		/// The collect button's center minus its transform origin.
		/// </summary>
		public Vector2D CollectPosition => Vector2D.Subtract(_collectBtn.GetNodeCenter(), _collectBtn.TransformModel.Origin);

		public void ShowReward(RewardAdsViewedResponse reward)
		{
			// The existing enter action of "with_collect" is cast to AbstractIntervalAction, so a
			// state whose enter action has another type makes this cast throw.
			var stateFarming = _root.StateMachine.GetChildState("with_collect");
			var duration = ((AbstractIntervalAction) stateFarming.EnterAction).Duration;
			// The count-up reuses the enter action's duration so both finish together; a null
			// BalanceDelta counts up to 0.
			var action = CreateRewardAnimation(duration, reward.UpdatedUser.BalanceDelta ?? 0);
			// Replaces the enter action with both actions running in parallel; this happens before
			// the event below, so entering the state plays the combined animation.
			stateFarming.EnterAction = new ParallelIntervalAction((AbstractIntervalAction) stateFarming.EnterAction, action);
			ContextMarshaller.MarshalAsync(Game, () => _root.SendEventIfNeeded("with_collect"));
		}

		private InterpolateIntervalAction<double> CreateRewardAnimation(int duration, double reward)
		{
			// Linear interpolation: with a reward of 1000, an amount of 0.25 gives 250 and 1 gives
			// 1000.
			var action = new InterpolateIntervalAction<double>
			{
				StartValue = 0,
				EndValue = Math.Round(reward),
				Duration = duration,
				InterpolateFunction = (start, end, amount) => start + (end - start) * amount
			};
			// Each change is rounded before formatting, so intermediate values such as 249.6 show
			// as 250.
			action.ValueChange += sum => _coinsText.Text = NumberFormatter.Format(Math.Round(sum));
			return action;
		}
	}
}
