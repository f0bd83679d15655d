/*
 * Info popup for the cash_in_vegas headline piggy bank. It exposes the base view's close event and
 * Game under the names the piggy interface expects, and passes Show to a shared headline piggy
 * info view built around this instance.
 */
using System;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.CashInVegas.PiggyView
{
	public class CIV_PiggyInfoView : CIVPiggyInfoPopupViewBase, IHeadlinePiggyInfoView
	{
	    private readonly AbstractHeadlinePiggyInfoView _piggyView;
        public CIV_PiggyInfoView(Node root) : base(root)
        {
		    _piggyView = new AbstractHeadlinePiggyInfoView(this);
        }

	    /// <summary>
	    /// Handlers are added to and removed from the base view's closeBtnClicked event directly.
	    /// </summary>
	    public event Action PiggyCloseBtnClicked
	    {
	        add => closeBtnClicked += value;
	        remove => closeBtnClicked -= value;
	    }

        public Game PiggyGame => Game;
        public void Show() => _piggyView.Show();

	}
}
