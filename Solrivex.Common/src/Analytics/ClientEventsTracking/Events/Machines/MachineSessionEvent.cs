/*
 * machineSession event with a caller-supplied name. It maps the value to the model value, the
 * session identifier to additional parameters and the game id to feature id.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Machines
{
	public class MachineSessionEvent : BaseClientEvent
	{
		private readonly string _value;
		private readonly string _sessionIdentifier;
		private readonly string _gameId;

		public MachineSessionEvent(string sessionIdentifier, string gameId, string eventName, string value) : base("machineSession", eventName)
		{
			this._sessionIdentifier = sessionIdentifier;
			this._gameId = gameId;
			this._value = value;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = this._value;
			model.AdditionalParams = this._sessionIdentifier;
			model.FeatureId = this._gameId;
		}
	}
}
