/*
 * Timer-end turbo win popup view that implements IPopupViewTimer: it raises Updated after each
 * update and exposes its progress button and share checkbox state.
 */
using Solrivex.FeaturePlugins.TurboWins.BaseViews;
using Solrivex.Features.SkipAutoSpins;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class TimerEndTurboWinPopup : TurboPopupsBoosterEndedTurboWinViewBase, IPopupViewTimer
	{
        public event Action Updated;
        public ProgressBarNode ProgressButton => Btn_progress;
        public bool SharingChecked => ShareChb.Down;

        public TimerEndTurboWinPopup(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Invoked after the base update has run, and only when there is a subscriber.
            Updated?.Invoke();
        }
    }
}
