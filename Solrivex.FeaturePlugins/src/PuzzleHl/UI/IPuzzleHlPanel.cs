/*
 * The panel extends the timer view, so code that needs only the timer nodes can accept either one.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
	public interface IPuzzleHlPanel : IPuzzleHlTimerView
	{
		event Action OnUpdate;
		event Action panelBtnClicked;
		BitmapTextNode CurrencyAmount { get; }

		void Hide();
	}

	public interface IPuzzleHlTimerView
	{
		Node TimerStates { get; }
		BitmapTextNode TimerTxt { get; }
	}
}
