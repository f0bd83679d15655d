/*
 * View contract for the PuzzleHl slot indicator: arrow and panel buttons, a tooltip placeholder,
 * visibility, draw order and touch flags, and methods that play its show, hide, minimize, maximize
 * and bonus mode states.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
	public interface IPuzzleSlotIndicator
	{
		event Action arrowBtnClicked;

		ButtonNode ArrowBtn { get; }
		ButtonNode PanelBtn { get; }
		Node TooltipPlaceholder { get; }
		bool IsMinimized { get; set; }
		bool IsHidden { get; set; }
		int DrawOrder { get; set; }
		bool IsTouchable { get; set; }

		void arrowBtn_up();
		void arrowBtn_up2();
		void tooltip_show_game_keepSpinningTooltip();
		void tooltip_show_game_hurryTooltip();
		void panelStates_panel_anim();
		void panelBtn_dis();
		void panelBtn_up();
		void Minimize();
		void Maximize();
		void Show(bool animated);
		void Hide(bool animated);
		void Modes_hide();
		void Modes_default();
		void Modes_minimize();
		void Modes_maximize();
		void Modes_minimize_bonus();
		void Modes_maximize_bonus();
		/// <summary>
		/// Direct transitions between the plain and the bonus minimized modes.
		/// </summary>
		void Modes_minimize_to_minimize_bonus();
		void Modes_minimize_bonus_to_minimize();
	}
}
