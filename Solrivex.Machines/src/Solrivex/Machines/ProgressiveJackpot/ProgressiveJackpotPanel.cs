/*
 * Top-panel jackpot view that raises Updated on every frame and answers state queries by running
 * them through ContextMarshaller against Game. It re-exposes the boosted nodes publicly with new
 * and offers IsStateOn for any node. It implements IJackpotsView by forwarding to inherited
 * members, so the panel controller can both drive and inspect the panel.
 */
using System;
using Solrivex.BaseViews.Panels.Top;
using Solrivex.Common.Util;
using Solrivex.Features.ProgressiveJackpot.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.ProgressiveJackpot
{
    public class ProgressiveJackpotPanel : JackpotViewBase, IJackpotsView
    {
        public ProgressiveJackpotPanel(Node root) : base(root)
        {
        }

        /// <summary>
        /// Reports whether the panel's state group has any active show state. The check runs inside
        /// ContextMarshaller.Marshal, and the result comes out through res, which stays false if
        /// the lambda has not set it.
        /// </summary>
        public bool IsPanelShown()
        {
            var res = false;

            ContextMarshaller.Marshal(Game, () => { res = JeckpotPanelStates.AnyActiveState("show"); });
            return res;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            Updated.Invoke();
        }
        /// <summary>
        /// Starts with an empty handler, so Update can invoke it without a null check.
        /// </summary>
        public event Action Updated = () => { };
        #region IJackpotsView

        /// <summary>
        /// The new modifier hides the inherited members and makes them public, so these properties
        /// also satisfy IJackpotsView implicitly.
        /// </summary>
        public new Node MinorBoosted => base.MinorBoosted;
        public new Node MajorBoosted => base.MajorBoosted;
        public new Node GrandBoosted => base.GrandBoosted;

        /// <summary>
        /// General form of IsPanelShown; the controller uses it to check jackpot_off and
        /// jackpot_transition on each tier's state node.
        /// </summary>
        public bool IsStateOn(Node node, string state)
        {
            var res = false;
            
            ContextMarshaller.Marshal(Game, () => { res = node.AnyActiveState(state); });
            return res;
        }

        BitmapTextNode IJackpotsView.MinorValue => MinorValue;
        BitmapTextNode IJackpotsView.MajorValue => MajorValue;
        BitmapTextNode IJackpotsView.GrandValue => GrandValue;

        BitmapTextNode IJackpotsView.MinorBoostedMultiplierText => MinorBoostedMultiplierText;
        BitmapTextNode IJackpotsView.MajorBoostedMultiplierText => MajorBoostedMultiplierText;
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
