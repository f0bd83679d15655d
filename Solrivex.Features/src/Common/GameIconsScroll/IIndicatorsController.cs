/*
 * Declares page indicator management: creation for a page count, selection updates and click
 * events.
 */
using System;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface IIndicatorsController
	{
		void CreateIndicatorsIfNeeded(int pageCount);
		void UpdateIndicators(int currentPage);

		event Action<int> IndicatorClicked;

		bool PageIndicatorsCentered { get; set; }
	}
}
