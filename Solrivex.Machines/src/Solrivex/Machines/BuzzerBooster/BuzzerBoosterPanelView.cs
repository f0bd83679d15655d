/*
 * Drives a booster panel's scene modes and tracks whether the panel is hidden or minimized and
 * whether its tooltip or count indicator is showing. It also fills the panel's multiplier and
 * remaining-time texts from booster responses. The time text uses one of two templates read from
 * the panel's format nodes when the view is built.
 */
using Solrivex.BaseViews.Panels.BuzzerBooster;
using Solrivex.Common.Util;
using Solrivex.Machines.BuzzerBooster;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using Pulse.Scene;

namespace Solrivex.Machines.BuzzerBooster
{
	public class BuzzerBoosterPanelView : PanelsBuzzerBoosterBuzzerBoosterViewBase
	{
		private readonly string _availableBoosterTextFormatMinutes;
		private readonly string _availableBoosterTextFormatHours;

		public bool TooltipShown { get; private set; }
		
		public BuzzerBoosterPanelView (Pulse.Scene.Node root) : base(root)
		{
			// The templates are read once here from the format nodes' text and are reused by every
			// SetAvailableBoosterTxt call.
			_availableBoosterTextFormatMinutes = Format_minutes.Text;
			_availableBoosterTextFormatHours = Format_hours.Text;

			DrawOrder = 970;
		}

		public bool IsHidden { get; private set; }

		public bool IsMinimized { get; private set; }

		public int CurrentReadyBoosterIndex { get; set; }

		public string CurrentReadyBoosterId { get; set; }

		public bool AvailableCountIndicatorShown { get; private set; }

		public void Hide(bool animated = false)
		{
			// An animated hide picks its transition from the current minimized state, while a
			// plain hide switches straight to the hidden mode. In both cases the panel stops
			// taking touches.
			if(animated){
				if (IsMinimized){
					Modes_minimize_to_minimize_bonus();
				}else{
					Modes_minimize_bonus();
				}
			}else{
				Modes_hide();
			}
			IsHidden = true;
			IsTouchable = false;
		}

		public void Show(bool animated = false)
		{
			if(animated){
				if (IsMinimized){
					Modes_minimize_bonus_to_minimize();
				}else{
					Modes_maximize_bonus();
				}
			}else{
				Modes_default();
			}
			IsHidden = false;
			IsTouchable = true;
		}
		
		public void Maximize()
		{
			Modes_maximize();
			arrowBtn_up2();	
			IsMinimized = false;
			// The boost button accepts touches only while the panel is maximized, and Minimize
			// turns them off again.
			BoostBtn.IsTouchable = true;
		}

		public void Minimize()
		{
			Modes_minimize();	
			arrowBtn_up();
			IsMinimized = true;
			BoostBtn.IsTouchable = false;
		}
		
		public void SetActiveBoosterText(BuzzerBoosterResponse booster)
		{
			if (booster != null)
			{
				MultTxt.Text = NumberFormatter.Format(booster.Multiplier.GetValueOrDefault(), 1);
			}
		}

		public void SetAvailableBoosterTxt(BitmapTextNode textNode, BuzzerBoosterResponse booster)
		{
			if (booster != null)
			{
				string format;
				// Durations over 3600 seconds use the hour template and all others the minute
				// template, with a missing duration counted as 0. For 7200 the text gets 7200/3600
				// = 2, and for exactly 3600 it gets 3600/60 = 60.
				if ((booster.DurationSeconds ?? 0) > 3600)
				{
					format = _availableBoosterTextFormatHours;
				}
				else
				{
					format = _availableBoosterTextFormatMinutes;
				}
		
				var timeLeftFormat = (booster.DurationSeconds ?? 0) > 3600 ? 
					((booster.DurationSeconds)/3600).ToString() : (booster.DurationSeconds/60).ToString();
				// Placeholder 0 receives the multiplier prefixed with "X", and placeholder 1
				// receives the time value.
				textNode.Text = string.Format(format, "X" + NumberFormatter.Format(booster.Multiplier.GetValueOrDefault(), 1), timeLeftFormat);
			}
		}
		
		public void ShowTooltip()
		{	
			tooltip_show_tooltip();
			TooltipShown = true;
		}

		public void HideTooltip()
		{
			tooltip_hide_tooltip();
			TooltipShown = false;
		}

		public void ShowIndicator()
		{
			indicator_show_indicator();
			AvailableCountIndicatorShown = true;
		}

		public void HideIndicator()
		{
			indicator_hide_indicator();
			AvailableCountIndicatorShown = false;
		}
		
	}
}
