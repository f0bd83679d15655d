/*
 * Popup view for picking a jackpot bet that adds a per-frame Updated event and exposes its jackpot
 * value, boost and multiplier nodes through IJackpotsView. Update runs the base frame logic and
 * then raises Updated, which the pick-bet controller uses to refresh jackpot values. The interface
 * members forward to the same-named inherited members.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.ProgressiveJackpot.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.ProgressiveJackpot
{
    public class PickProgressiveJackpotBetView : ChooseJackpotViewBase, IJackpotsView
    {
        public PickProgressiveJackpotBetView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Raised after the base update on every frame.
            Updated.Invoke();
        }

        /// <summary>
        /// Starts with an empty handler, so Update can invoke it without a null check.
        /// </summary>
        public event Action Updated = () => { };

        #region IJackpotsView

        /// <summary>
        /// Explicit implementations keep these members off the class's public surface while still
        /// giving IJackpotsView callers the inherited nodes and show or hide calls.
        /// </summary>
        BitmapTextNode IJackpotsView.MinorValue => MinorValue;
        BitmapTextNode IJackpotsView.MajorValue => MajorValue;
        BitmapTextNode IJackpotsView.GrandValue => GrandValue;

        Node IJackpotsView.MinorBoosted => MinorBoosted;
        BitmapTextNode IJackpotsView.MinorBoostedMultiplierText => MinorBoostedMultiplierText;
        Node IJackpotsView.MajorBoosted => MajorBoosted;
        BitmapTextNode IJackpotsView.MajorBoostedMultiplierText => MajorBoostedMultiplierText;
        Node IJackpotsView.GrandBoosted => GrandBoosted;
        BitmapTextNode IJackpotsView.GrandBoostedMultiplierText => GrandBoostedMultiplierText;

        void IJackpotsView.MinorBoosted_show_multiplier_Sync(bool marshal) => MinorBoosted_show_multiplier_Sync(marshal);
        void IJackpotsView.MinorBoosted_hide_multiplier_Sync(bool marshal) => MinorBoosted_hide_multiplier_Sync(marshal);
        void IJackpotsView.MajorBoosted_show_multiplier_Sync(bool marshal) => MajorBoosted_show_multiplier_Sync(marshal);
        void IJackpotsView.MajorBoosted_hide_multiplier_Sync(bool marshal) => MajorBoosted_hide_multiplier_Sync(marshal);
        void IJackpotsView.GrandBoosted_show_multiplier_Sync(bool marshal) => GrandBoosted_show_multiplier_Sync(marshal);
        void IJackpotsView.GrandBoosted_hide_multiplier_Sync(bool marshal) => GrandBoosted_hide_multiplier_Sync(marshal);

        #endregion
    }
}
