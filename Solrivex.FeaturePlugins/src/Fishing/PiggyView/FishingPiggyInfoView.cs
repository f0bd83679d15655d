/*
 * Connects the generated fishing piggy info popup to the headline piggy info interface. It exposes
 * the close-button event and the game, and hands Show to an AbstractHeadlinePiggyInfoView built
 * over this instance.
 */
namespace Solrivex.FeaturePlugins.Fishing.PiggyView
{
    using System;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
    using JetBrains.Annotations;
    using Pulse;
    using Pulse.Scene;

    public class FishingPiggyInfoView : FishingPiggyInfoPopupViewBase,
                                        IHeadlinePiggyInfoView
    {
        private readonly AbstractHeadlinePiggyInfoView _piggyView;

        public FishingPiggyInfoView(Node root) :
            base(root) =>
            _piggyView = new AbstractHeadlinePiggyInfoView(this);

        public event Action PiggyCloseBtnClicked
        {
            // Handlers are attached directly to the base view's close-button event.
            add => closeBtnClicked += value;
            remove => closeBtnClicked -= value;
        }

        public Game PiggyGame => Game;

        public void Show() => _piggyView.Show();
    }
}
