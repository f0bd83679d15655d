/*
 * Star rating view that fills in the stars up to the one tapped. Each star override first sends
 * the check event to stars 0 through its own index, then calls the base handler.
 */
using System.Collections.Generic;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsStarsView : PopupsRateUsPopupViewBase
    {
        /// <summary>
        /// Ordered by index, so position i holds star button i.
        /// </summary>
        private readonly List<ButtonNode> _stars;

        public RateUsStarsView(Node root) : base(root)
        {
            _stars = new List<ButtonNode>
            {
                _starBtn_0, _starBtn_1, _starBtn_2, _starBtn_3, _starBtn_4
            };
        }

        protected override void OnstarBtn_4Clicked()
        {
            // The stars are filled before the base handler runs.
            StarClicked(4);
            base.OnstarBtn_4Clicked();
        }

        protected override void OnstarBtn_3Clicked()
        {
            StarClicked(3);
            base.OnstarBtn_3Clicked();
        }

        protected override void OnstarBtn_2Clicked()
        {
            StarClicked(2);
            base.OnstarBtn_2Clicked();
        }

        protected override void OnstarBtn_1Clicked()
        {
            StarClicked(1);
            base.OnstarBtn_1Clicked();
        }

        protected override void OnstarBtn_0Clicked()
        {
            StarClicked(0);
            base.OnstarBtn_0Clicked();
        }

        private void StarClicked(int starIndex)
        {
            // Fills from the first star up to the tapped one; tapping index 2 sends up_check to
            // stars 0, 1 and 2, and stars above it receive nothing.
            for (var i = 0; i <= starIndex; i++)
            {
                _stars[i].SendEventIfNeeded("up_check");
            }
        }
    }
}
