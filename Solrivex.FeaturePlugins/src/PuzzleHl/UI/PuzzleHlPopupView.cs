/*
 * Popup view that exposes its timer text through IPuzzleHlTimerView and raises OnUpdate after each
 * base update, so timer logic can refresh every frame.
 */
using System;
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    public class PuzzleHlPopupView : PuzzleHlViewBase, IPuzzleHlTimerView
    {
        /// <summary>
        /// Starts with an empty handler so the event is never null when invoked.
        /// </summary>
        public event Action OnUpdate = () => { };

        public PuzzleHlPopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            
            OnUpdate();
        }

        public BitmapTextNode TimerTxt => TimerText;
    }
}
