/*
 * Base diagnostics event for failed network calls. It captures the request URL, the elapsed time
 * in whole milliseconds and the exception chain as text at construction, then writes them to the
 * model's initiator, value and additional parameters.
 */
using System;
using System.Text;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class NetworkErrorEvent : BaseClientEvent
	{
		private readonly string _url;
		private readonly long _time;
		private readonly string _reason;

		public NetworkErrorEvent(string eventName, Exception e, TimeSpan time, ServiceAddress addr) : base("diagnostics", eventName)
		{
			// A null base URI becomes empty, so the URL is just '/' followed by RestPath.
			var baseUri = addr.BaseUri ?? "";
			_url = baseUri + "/" + addr.RestPath;
			_time = (long)time.TotalMilliseconds;
			_reason = GetReasonDesc(e);
		}

		/// <summary>
		/// Joins each exception's type name and message with ' --&gt; ', outermost first. For
		/// example, an exception wrapping one inner exception gives 'A: m1 --&gt; B: m2'.
		/// </summary>
		private string GetReasonDesc(Exception e)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("{0}: {1}", e.GetType().Name, e.Message);
			while (e.InnerException != null)
			{
				e = e.InnerException;
				sb.Append(" --> ");
				sb.AppendFormat("{0}: {1}", e.GetType().Name, e.Message);
			}
			return sb.ToString();
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventInitiator = _url;
			model.EventValue = _time.ToString();
			model.AdditionalParams = _reason;
		}
	}
}
