/*
 * Pirates skin of the shared piggy-bank info popup. It forwards the close button event and `Game`
 * to the `IHeadlinePiggyInfoView` contract and hands `Show` to an `AbstractHeadlinePiggyInfoView`
 * built around this view.
 */
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Pulse;
using Pulse.Scene;
using System;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Pirates.PiggyView
{
    public class Pirates_PiggyInfoView : RedBeardTreasurePiggyInfoPopupViewBase, IHeadlinePiggyInfoView
    {
        private readonly AbstractHeadlinePiggyInfoView _piggyView;

        public Pirates_PiggyInfoView(Node root) : base(root)
        {
            _piggyView = new AbstractHeadlinePiggyInfoView(this);
        }

        /// <summary>
        /// Handlers are added to and removed from the base view's close button event directly.
        /// </summary>
        public event Action PiggyCloseBtnClicked
        {
            add => closeBtnClicked += value;
            remove => closeBtnClicked -= value;
        }

        /// <summary>
        /// Exposes the view's Game under the interface's name for the shared view.
        /// </summary>
        public Game PiggyGame => Game;

        public void Show()
            => _piggyView.Show();
    }
}
