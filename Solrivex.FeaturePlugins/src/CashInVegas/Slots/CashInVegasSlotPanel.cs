/*
 * Runs the slot-screen panel through its base view's animation states. It switches between the
 * normal and bonus versions of the minimized or maximized layout when free spins or a bonus start
 * and end. It hides the panel on the game thread and raises OnUpdate after every base frame
 * update. IsMinimized is set from outside and chooses which transition the bonus methods play, so
 * it must match the panel's current layout before either call.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.FeaturePlugins.CashInVegas.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.Slots
{
    public class CashInVegasSlotPanel : CIVViewBase, ICashInVegasPanel
    {
        public bool IsHidden { get; private set; }
        public bool IsMinimized { get; set; }

        /// <summary>
        /// The empty delegate lets Update invoke OnUpdate without a null check.
        /// </summary>
        public event Action OnUpdate = delegate { };

        public CashInVegasSlotPanel(Node root) : base(root)
        {
            DrawOrder = 970;
        }

        public void HideOnFsOrBonus()
        {
            if (IsMinimized)
            {
                btnPanel_minimize_to_minimize_bonus();
            }
            else
            {
                btnPanel_minimize_bonus();
            }
            // IsHidden and touch input are changed on the calling thread, while Hide marshals all
            // of its work to the game thread.
            IsHidden = true;
            IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }

        public void ShowAfterFsOrBonus()
        {
            if (IsMinimized)
            {
                btnPanel_minimize_bonus_to_minimize();
            }
            else
            {
                btnPanel_maximize_bonus();
            }
            IsHidden = false;
            IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

        public void Hide()
        {
            ContextMarshaller.Marshal(Game, () => {
                // The button panel's default and maximize states use the maximize hide animation,
                // and every other state uses the minimize one.
                if (BtnPanel.AnyActiveState("default") || BtnPanel.AnyActiveState("maximize"))
                {
                    btnPanel_hide_anim_maximize_Sync(true);
                }
                else
                {
                    btnPanel_hide_anim_minimize_Sync(true);
                }
            });
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }

        public void chips_collect_anim()
        {
            btnAnim_anim();
        }
    }
}
