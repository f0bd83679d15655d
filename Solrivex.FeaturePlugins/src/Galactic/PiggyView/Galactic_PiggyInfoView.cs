/*
 * Galactic piggy info popup. It maps the shared IHeadlinePiggyInfoView contract onto its generated
 * base. The close event forwards to closeBtnClicked, PiggyGame exposes the base Game, and Show
 * defers to a shared AbstractHeadlinePiggyInfoView built over this view.
 */
using System;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.Galactic.PiggyView
{
	public class Galactic_PiggyInfoView : GalacticAdventurePiggyInfoPopupViewBase, IHeadlinePiggyInfoView
	{
	    private readonly AbstractHeadlinePiggyInfoView _piggyView;
        public Galactic_PiggyInfoView(Node root) : base(root)
        {
		    _piggyView = new AbstractHeadlinePiggyInfoView(this);
        }
	    public event Action PiggyCloseBtnClicked
	    {
	        add => closeBtnClicked += value;
	        remove => closeBtnClicked -= value;
	    }

        public Game PiggyGame => Game;
        public void Show() => _piggyView.Show();

	}
}
