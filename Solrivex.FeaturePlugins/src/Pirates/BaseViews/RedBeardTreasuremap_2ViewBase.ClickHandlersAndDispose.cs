/*
 * Sends named string events to the lighthouse animation state machine and raises this view's
 * tooltip click events. The send methods either hand the send to Pulse.ContextMarshaller together
 * with Game, or send directly on the caller's thread. Dispose detaches the tooltip button handlers
 * before base disposal.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_2ViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasuremap_2ViewBase");
		
		public void lighthouseAnimStates_lighthouse_on_Sync(bool marshal = true)
		{
			// With marshal false the event is sent directly on the calling thread, with no
			// ContextMarshaller hand-off and no log line.
			if (marshal)
			{
				Log.Info("Sending event lighthouseAnimStates lighthouse_on");
				Pulse.ContextMarshaller.Marshal(
					Game,
				    () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_on")));
			}
			else
			{
				_lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_on"));
			}
		}
		
		public void lighthouseAnimStates_lighthouse_regular()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
			// Unlike the _Sync variant, this uses MarshalAsync and has no direct-send path.
			Pulse.ContextMarshaller.MarshalAsync(
				Game,
			    () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_regular")));
		}
		
		public void lighthouseAnimStates_lighthouse_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
				Pulse.ContextMarshaller.Marshal(
					Game,
				    () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_regular")));
			}
			else
			{
				_lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_regular"));
			}
		}
		
		#region tooltipWheelBtnClicked
		protected virtual void OntooltipWheelBtnClicked()
		{
			Log.Info("tooltipWheelBtnClicked");
			// The log line is written on every click, but nothing is raised when no handler is
			// attached.
			if (tooltipWheelBtnClicked != null)
			{
				tooltipWheelBtnClicked();
			}
		}
		#endregion
		
		#region tooltipPrizeBtnClicked
		protected virtual void OntooltipPrizeBtnClicked()
		{
			Log.Info("tooltipPrizeBtnClicked");
			if (tooltipPrizeBtnClicked != null)
			{
				tooltipPrizeBtnClicked();
			}
		}
		#endregion
		
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Each handler is unhooked only if its button field is set, and base.Dispose runs
			// after both.
			if (_tooltipWheelBtn != null) _tooltipWheelBtn.Clicked -= OntooltipWheelBtnClicked;
			if (_tooltipPrizeBtn != null) _tooltipPrizeBtn.Clicked -= OntooltipPrizeBtnClicked;
			base.Dispose(disposing);
		}
	}
}
