/*
 * Lobby fbInvitationReward event carrying the value's description as value and an error message as
 * additional parameters. The message stays empty unless WithErrorMessage replaces it.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class FbInvitationRewardEvent : BaseClientEvent
	{
		private readonly FBInvitationRewardValue _value;
		private string _additional;

		public FbInvitationRewardEvent(FBInvitationRewardValue value) : base("lobby", "fbInvitationReward")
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
		/// Returns this instance, so construction and message can be written as one expression.
		/// </summary>
		public FbInvitationRewardEvent WithErrorMessage(string message)
		{
			_additional = message;
			return this;
		}
	}
}
