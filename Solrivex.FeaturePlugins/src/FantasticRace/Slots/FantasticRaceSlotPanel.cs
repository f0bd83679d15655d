/*
 * Controls when the race slot panel is visible and whether it is collapsed, by calling the
 * animation methods of the base view. HideOnFsOrBonus and ShowAfterFsOrBonus read IsMinimized to
 * choose between the bonus animation variants. They also switch touch on or off for both the panel
 * and its arrow button. Minimize and Maximize report the change through the client events and set
 * IsMinimized, which those hide and show calls read later. Update runs the base update and then
 * raises OnUpdate.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.Slots
{
    public class FantasticRaceSlotPanel : FantasticRace_panelViewBase, IFantasticRacePanel
    {
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public event Action OnUpdate = () => { };
        public bool IsHidden { get; private set; }
        /// <summary>
        /// The setter is public, but the bonus hide and show animations are only correct if this
        /// matches the panel's real collapsed state.
        /// </summary>
        public bool IsMinimized { get; set; }
        
        public FantasticRaceSlotPanel(Node root, IFantasticRaceClientEvents featureClientEvents) : base(root)
        {
            _featureClientEvents = featureClientEvents;
            DrawOrder = 1200;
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
            IsHidden = true;

            // Touch is turned off on the arrow button as well, so the hidden panel cannot be
            // expanded or collapsed until ShowAfterFsOrBonus turns touch back on.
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
            // The work is marshalled onto the game's context. The "default" and "maximize" states
            // both count as expanded, and any other active state gets the minimize hide animation.
            ContextMarshaller.Marshal(Game, () => {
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
        public void Minimize()
        {
            _featureClientEvents.IndicatorEvent(FantasticRacePanelEventValue.Collapsed);
            arrowBtn_up2();
            btnPanel_minimize_Sync(true);
            // This is set after the animation starts. Later hide and show calls depend on it to
            // pick the minimized variants.
            IsMinimized = true;
        }

        public void Maximize()
        {
            _featureClientEvents.IndicatorEvent(FantasticRacePanelEventValue.Expanded);
            arrowBtn_up();
            btnPanel_maximize_Sync(true);
            IsMinimized = false;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Subscribers run after the base update has finished.
            OnUpdate();
        }
    }
}
