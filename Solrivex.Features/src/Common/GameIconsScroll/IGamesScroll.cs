/*
 * Declares a paged scroll of game icons that is set up asynchronously, navigated by page or
 * machine id, and updated one model at a time.
 */
using System.Threading.Tasks;
using Pulse;
using System;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface IGamesScroll
	{
		void UpdateModel(GameIconModel model);
		/// <summary>
		/// The force and reloadIcons flags default to false, while preload must always be given.
		/// </summary>
		Task Setup(bool preload, bool force = false, bool reloadIcons = false);
		void ScrollTo(string machineId);
		event Action Stabilized;
		int CurrentPage { get; }

		int GetPageForMachine(string machineId);
		TilePage GetCurrentTilePage();
		TilePage GetTilePage(int index);

		void ScrollToPage(int page);
		void SetPage(int pageNum);

		Vector2D GetFirstElementPosition();
	}
}
