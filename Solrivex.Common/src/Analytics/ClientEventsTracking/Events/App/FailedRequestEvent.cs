/*
 * Network error event named failedRequest. After the base class fills the URL, the duration and
 * the exception chain, it also writes the description of its Reason as the model subfeature.
 */
using System;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class FailedRequestEvent : NetworkErrorEvent
	{
		private readonly Reason _reason;

		public FailedRequestEvent(Exception e, TimeSpan time, ServiceAddress addr, Reason reason) : base("failedRequest", e, time, addr)
		{
			_reason = reason;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.Subfeature = _reason.GetDescription();
		}
	}
}
