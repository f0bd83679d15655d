/*
 * Splits game icon interaction into a subscribable side of events and a raising side of notifier
 * methods, each carrying a place hint string and the icon's model.
 */
using System;
using Pulse.Events;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface IGameIconEvents
	{
		event Action<string, GameIconModel> Clicked;
		event Action<string, GameIconModel> PlayVideoClicked;
		event Action<string, GameIconModel> LongTapped;
		event Action<string, GameIconModel, SwipeEvent> Swiped;
	}

	/// <summary>
	/// Each On method matches one event of IGameIconEvents by name and arguments.
	/// </summary>
	public interface IGameIconEventsNotifier
	{
		void OnClicked(string placeHint, GameIconModel model);
		void OnPlayVideoClicked(string placeHint, GameIconModel model);
		void OnLongTapped(string placeHint, GameIconModel model);
		void OnSwiped(string placeHint, GameIconModel model, SwipeEvent e);
	}
}
