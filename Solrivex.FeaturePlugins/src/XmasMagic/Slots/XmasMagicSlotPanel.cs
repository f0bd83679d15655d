/*
 * Keeps a slot-side panel in one of three states: maximized, minimized, or hidden for free spins
 * or a bonus, with IsMinimized and IsHidden tracking where it is. Minimize and Maximize first
 * report an indicator event, then play the arrow and mode transitions. The bonus hide and show
 * methods read IsMinimized to pick matching paired transitions, so the panel comes back at the
 * size it had. Each frame's Update raises OnUpdate.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.UI;
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.Slots
{
    public class XmasMagicSlotPanel : ChristmasMagic_panelViewBase, IXmasMagicPanel
    {
        #region privated variables
        readonly IXmasMagicClientEvents _featureClientEvents;
        #endregion
        #region implenment IXmasMagicPanel properties
        /// <summary>
        /// Starts as an empty delegate, so Update can invoke it with no subscribers and no null
        /// check.
        /// </summary>
        public event Action OnUpdate = ()=>{ };
        public bool IsHidden { get; private set; }
        /// <summary>
        /// Public setter; whatever it holds decides which bonus transition pair runs.
        /// </summary>
        public bool IsMinimized { get; set; }
        #endregion


        #region construction
        public XmasMagicSlotPanel(Node root, IXmasMagicClientEvents featureClientEvents) : base(root)
        {
            _featureClientEvents = featureClientEvents;
            DrawOrder = 1200;
        }
        #endregion

        #region implement IXmasMagicPanel methods
        public void HideOnFsOrBonus()
        {
            // The minimized and maximized cases use separate bonus transitions so
            // ShowAfterFsOrBonus can reverse exactly the one played here.
            if (IsMinimized)
                Modes_minimize_to_minimize_bonus();
            else
                Modes_minimize_bonus();
            IsHidden = true;
            // The panel and its arrow both stop taking touches, so the size cannot be toggled
            // while hidden.
            IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }
        public void ShowAfterFsOrBonus()
        {
            if (IsMinimized)
                Modes_minimize_bonus_to_minimize();
            else
                Modes_maximize_bonus();
            IsHidden = false;
            IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }
        public void Hide()
        {
            // Leaves IsHidden and touchability unchanged and runs the transition through the
            // marshaller.
            ContextMarshaller.Marshal(Game, Modes_hide);
        }

        public void Minimize()
        {
            _featureClientEvents.IndicatorEvent(XmasMagicPanelEventValue.Collapsed);
            arrowBtn_up2();
            Modes_minimize_Sync(true);
            // The flag is set after the transitions are started, so later bonus calls pick the
            // minimized pair.
            IsMinimized = true;
        }


        public void Maximize()
        {
            _featureClientEvents.IndicatorEvent(XmasMagicPanelEventValue.Expanded);
            arrowBtn_up();
            Modes_maximize_Sync(true);
            IsMinimized = false;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Subscribers run after the base view has updated for this frame.
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }

        #endregion

    }
}
