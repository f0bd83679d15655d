/*
 * Farm panel view with cash and timer text nodes, a button node, and click and update events.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
	public interface IFarmPanel
	{
		BitmapTextNode CashTxt { get; }
		Node TimerStates { get; }
		BitmapTextNode TimerTxt { get; }
		event Action civBtnClicked;
		event Action OnUpdate;
		Node BtnPanel { get; }
	}
}
