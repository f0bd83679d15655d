/*
 * Popup view for the chili choice; Setup writes each difficulty's prize, formatted by
 * NumberFormatter, into its matching win label.
 */
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Features.ChiliChase.UI
{
	public class ChooseChiliChaseView : BaseViews.Popups.PopupsChooseChiliChaseChooseChiliChaseViewBase
	{
		public ChooseChiliChaseView(Node root) : base(root) { }

		public void Setup(double mildPrize, double mediumPrize, double hotPrize)
		{
			HotWinTxt.Text = NumberFormatter.Format(hotPrize);
			MediumWinTxt.Text = NumberFormatter.Format(mediumPrize);
			MildWinTxt.Text = NumberFormatter.Format(mildPrize);
		}
	}
}
