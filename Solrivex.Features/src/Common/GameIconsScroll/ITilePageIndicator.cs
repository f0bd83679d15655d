/*
 * A single page indicator with selection state, page number and a click event.
 */
using System;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface ITilePageIndicator
	{
		bool Selected { get; set; }
		int PageNumber { get; set; }
		event Action IndicatorBtnClicked;
	}
}
