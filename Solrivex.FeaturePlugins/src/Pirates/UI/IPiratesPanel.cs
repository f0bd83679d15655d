/*
 * View contract for the Pirates panel: text nodes for cannonballs, prizes and a timer split into
 * hours, minutes and seconds, plus state nodes, update and button events, and methods that switch
 * the panel's animation states.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
	public interface IPiratesPanel
	{
		BitmapTextNode CannonballTxt { get; }
		Node Tooltip { get; }
		Node PanelStates { get; }
		Node TimerStates { get; }
		BitmapTextNode PanelTimer { get; }
		BitmapTextNode TreasurePrizeText { get; }
		BitmapTextNode HrsText { get; }
		BitmapTextNode MinText { get; }
		BitmapTextNode SecText { get; }
		BitmapTextNode PrizeText { get; }
		event Action OnUpdate;
		event Action featureBtnClicked;
		void panelStates_regular_anim();
		void panelStates_regular_dis();
		void panelStates_regular ();
		void arrowBtn_dis();
	}
}
