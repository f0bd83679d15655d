/*
 * Lobby fbReward event carrying the reward value's description as value and an error message as
 * additional parameters. The message is empty unless WithErrorMessage set one.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class FBRewardEvent : BaseClientEvent
	{
		private readonly FBRewardValue _value;
		private string _additional;

		public FBRewardEvent(FBRewardValue value) : base("lobby", "fbReward")
		{
			_value = value;
			_additional = string.Empty;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
			model.AdditionalParams = _additional;
		}

		/// <summary>
		/// Returns the same instance so the call can be chained onto the constructor.
		/// </summary>
		public FBRewardEvent WithErrorMessage(string message)
		{
			_additional = message;
			return this;
		}
	}
}
