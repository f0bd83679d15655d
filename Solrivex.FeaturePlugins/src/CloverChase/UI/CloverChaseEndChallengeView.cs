/*
 * End-challenge popup view that meets IPopupViewTimer. It raises Updated after every scene update
 * and exposes the progress bar node as ProgressButton.
 */
using System;
using Solrivex.FeaturePlugins.CloverChase.BaseViews;
using Solrivex.Features.SkipAutoSpins;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndChallengeView : CloverChasePopupsCloverEndChallengeViewBase
        , IPopupViewTimer
    {
        public override void Update(Pulse.GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            // The null-conditional call allows updates with no subscriber.
            Updated?.Invoke();
        }

        public event Action Updated;

        public ProgressBarNode ProgressButton => Btn_progress;

        public CloverChaseEndChallengeView(Node root)
            : base(root)
        {
        }
    }
}
