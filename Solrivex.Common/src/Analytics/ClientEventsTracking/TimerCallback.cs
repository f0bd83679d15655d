/*
 * Callback signature that takes one untyped state object, the same shape as
 * System.Threading.TimerCallback.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public delegate void TimerCallback(object state);
}
