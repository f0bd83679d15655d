/*
 * Wraps the generated panel view with state tracking. HideOnFsOrBonus and ShowAfterFsOrBonus use
 * IsMinimized to pick a mode transition, and they toggle touch on the panel and on ArrowBtn.
 * Minimize and Maximize send an indicator event, switch the arrow, apply the sync mode and record
 * IsMinimized. Hide and Show only marshal a mode change onto Game and leave both flags unchanged.
 * Update runs the base update and then raises OnUpdate on every call.
 */
using System;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.Slots
{
    public class CandylandMagicSlotPanel : CandylandMagic_panelViewBase, ICandylandMagicPanel
    {
        private readonly ICandylandMagicClientEvents _featureClientEvents;

        public CandylandMagicSlotPanel(Node root, ICandylandMagicClientEvents featureClientEvents) : base(root)
        {
            _featureClientEvents = featureClientEvents;
            DrawOrder = 970;
        }

        public BitmapTextNode TimerTxt => TimerBGStatestimerStatestimerTxt;

        public BitmapTextNode TimerChallengeTxt => TimerChallengeBGStatestimerStatestimerTxt;

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check when nothing has
        /// subscribed.
        /// </summary>
        public event Action OnUpdate = () => { };

        public bool IsHidden { get; private set; }

        public bool IsMinimized { get; set; }

        public void HideOnFsOrBonus()
        {
            // IsMinimized decides which bonus transition applies, so Minimize and Maximize must
            // keep it current before this runs.
            if (IsMinimized)
                Modes_minimize_to_minimize_bonus();
            else
                Modes_minimize_bonus();

            IsHidden = true;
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
            // Unlike Minimize, this sends no indicator event and changes neither IsHidden nor
            // IsMinimized.
            ContextMarshaller.Marshal(Game, Modes_hide);
        }

        public void Show()
        {
            ContextMarshaller.Marshal(Game, Modes_maximize);
        }

        public void Minimize()
        {   
            _featureClientEvents.IndicatorEvent(CandylandMagicPanelEventValue.Collapsed);
            arrowBtn_up2();
            Modes_minimize_Sync();
            IsMinimized = true;
        }

        public void Maximize()
        {
            _featureClientEvents.IndicatorEvent(CandylandMagicPanelEventValue.Expanded);
            arrowBtn_up();
            Modes_maximize_Sync();
            IsMinimized = false;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
