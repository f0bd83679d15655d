/*
 * Info popup for the feature's piggy bank. The base supplies the nodes, and PiggyCloseBtnClicked
 * forwards to the base close button event. PiggyGame exposes the base Game. Show passes to a
 * shared AbstractHeadlinePiggyInfoView built around this view.
 */
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using System;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.PiggyView
{
    public class CandylandMagicPiggyInfoView : 
        CandylandMagicPiggyInfoPopupViewBase,
        IHeadlinePiggyInfoView
    {
        private readonly AbstractHeadlinePiggyInfoView _piggyView;

        public CandylandMagicPiggyInfoView(Node root):base(root)
        {
            _piggyView = new AbstractHeadlinePiggyInfoView(this);
        }
        
        public event Action PiggyCloseBtnClicked
        {
            add { closeBtnClicked += value; }
            remove { closeBtnClicked -= value; }
        }
        
        public Game PiggyGame => Game;
        
        public void Show() => _piggyView.Show();
    }
}
