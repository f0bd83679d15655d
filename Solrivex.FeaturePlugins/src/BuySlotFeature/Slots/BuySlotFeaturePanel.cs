/*
 * Drives a buy-button panel whose disable and enable calls toggle touchability on the panel and
 * its button and may play mode transitions. IsHidden records that DisableButton(false) played a
 * hiding transition, so EnableButton reverses it only then; IsMinimized picks the transition pair.
 * NoAnim variants change touchability alone and leave IsHidden untouched.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.BuySlotFeature.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.BuySlotFeature.Slots {
    public class BuySlotFeaturePanel : BuySlotFeature_panelLeftViewBase, IBuySlotFeaturePanel {
        /// <summary>
        /// Starts with an empty handler so Update can invoke it without a null check.
        /// </summary>
        public event Action OnUpdate = () => { };

        public bool IsHidden { get; private set; }

        public bool IsMinimized { get; set; }

        public BuySlotFeaturePanel(Node root) : base(root) {
            DrawOrder = 970;
        }

        public void DisableButton(bool keepVisible) {
            if (keepVisible) {
                buyBtn_dis();
            } else {
                // Set so a later EnableButton plays the matching reverse transition.
                IsHidden = true;
                if (IsMinimized)
                    Modes_minimize_to_minimize_bonus();
                else
                    Modes_minimize_bonus();
            }
            IsTouchable = false;
            BuyBtn.IsTouchable = false;
        }

        public void DisableButtonNoAnim() {
            IsTouchable = false;
            BuyBtn.IsTouchable = false;
        }

        public void EnableButton() {
            if (IsHidden) {
                if (IsMinimized)
                    Modes_minimize_bonus_to_minimize();
                else
                    Modes_maximize_bonus();
                // Cleared after the reverse transition, so repeated EnableButton calls play it
                // once.
                IsHidden = false;
            }

            buyBtn_up();
            IsTouchable = true;
            BuyBtn.IsTouchable = true;
        }

        public void EnableButtonNoAnim() {
            IsTouchable = true;
            BuyBtn.IsTouchable = true;
        }

        public void Hide() {
            // Runs through ContextMarshaller on Game; the default and maximize states both sync to
            // maximize, any other to minimize.
            ContextMarshaller.Marshal(Game, () => {
                if (Modes.AnyActiveState("default") || Modes.AnyActiveState("maximize"))
                    Modes_maximize_Sync(true);
                else
                    Modes_minimize_Sync(true);
            });
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels) {
            base.Update(time, transformModel, customModels);
            OnUpdate.Invoke();
        }
    }
}
