/*
 * Defines RubyRush client events: icon download outcomes with URI and elapsed time, indicator
 * actions, popup actions tied to a popup name, and in-app clicks. The enums supply their values,
 * and each member carries a DescriptionAttribute string.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.RubyRush.ClientEvents
{
	public interface IRubyRushClientEvents
	{
		void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
		void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
		void IndicatorEvent(RubyRushPanelEventValue eventName);
		void PopupEvent(RubyRushPopupName name, RubyRushPopupEventValue eventValue);
		void InappClicked();
	}

	public enum RubyRushPanelEventValue
	{
		[DescriptionAttribute("collapsed")] Collapsed,
		[DescriptionAttribute("expanded")] Expanded,
		[DescriptionAttribute("clicked")] Clicked,
		[DescriptionAttribute("banner_clicked")] BannerClicked
	}

	public enum RubyRushPopupEventValue
	{
		[DescriptionAttribute("displayed")]	Displayed,
		[DescriptionAttribute("closed")]	Closed,
		[DescriptionAttribute("click")]	Click,
		[DescriptionAttribute("buy")]	Buy,
	}

	/// <summary>
	/// Member order sets each value's integer. The attribute string, such as "ruby_rush" for
	/// RubyRush, is separate from the member name.
	/// </summary>
	public enum RubyRushPopupName
	{
		[DescriptionAttribute("end")]	End,
		[DescriptionAttribute("info")]	Info,
		[DescriptionAttribute("restart")]	Restart,
		[DescriptionAttribute("ruby_rush")]	RubyRush,
		[DescriptionAttribute("last_reward")] LastReward
	}
}
