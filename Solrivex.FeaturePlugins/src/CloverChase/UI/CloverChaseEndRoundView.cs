/*
 * Reward popup view that exposes the Btn_progress bar as ProgressButton and raises Updated after
 * each base update. Updated has no default handler, so it fires only when something has
 * subscribed.
 */
using System;
using Solrivex.FeaturePlugins.CloverChase.BaseViews;
using Solrivex.Features.SkipAutoSpins;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndRoundView : CloverChasePopupsCloverEndRoundViewBase, IPopupViewTimer
    {
        public event Action Updated;

        public ProgressBarNode ProgressButton => Btn_progress;

        public CloverChaseEndRoundView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            Updated?.Invoke();
        }
    }
}
