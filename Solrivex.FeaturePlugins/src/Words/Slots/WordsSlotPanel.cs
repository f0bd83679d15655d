/*
 * Drives the Words slot panel through its hidden, shown, minimized and maximized states by firing
 * named transitions from the generated base view and switching which buttons accept touches.
 * IsHidden and IsMinimized are the shared state. Hide and Show pick their transition from
 * IsMinimized, while Minimize and Maximize flip it and report the change through the client
 * events. Every frame, Update raises Updated before the base view updates, and IWordsPanel
 * subscribers reach Updated through OnUpdate.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.FeaturePlugins.Words.UI;
using Solrivex.Network.Api.Words.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.Slots
{
    public class WordsSlotPanel : Words_panelViewBase, IWordsPanel
    {
        private readonly IWordsClientEvents _featureClientEvents;

        public WordsSlotPanel(Node root, IWordsClientEvents featureClientEvents) : base(root)
        {
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            DrawOrder = 970;
            // The arrow starts in its maximized-layout state, which matches IsMinimized starting
            // as false.
            arrowBtn_up();
        }

        public bool IsHidden { get; private set; }
        public bool IsMinimized { get; private set; }
        /// <summary>
        /// It starts with an empty handler, so raising it in Update needs no null check even when
        /// nothing else is subscribed.
        /// </summary>
        public event Action Updated = () => { };

        event Action IWordsPanel.OnUpdate { add => Updated += value; remove => Updated -= value; }

        /// <summary>
        /// Called through the interface, the panel always hides without animation.
        /// </summary>
        void IWordsPanel.Hide() => Hide();

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            Updated();
            base.Update(time, transformModel, customModels);
        }


        public void Hide(bool animated = false)
        {
            // Animated hides use the bonus-variant transition and plain hides use the hide_anim
            // one, each picked to match the current minimized or maximized layout.
            if (animated)
            {
                if (IsMinimized)
                    btnPanel_minimize_to_minimize_bonus();
                else
                    btnPanel_minimize_bonus();
            }
            else
            {
                if (IsMinimized)
                    btnPanel_hide_anim_minimize();
                else
                    btnPanel_hide_anim_maximize();
            }

            // Touch is turned off on the panel and on both buttons while hidden.
            IsHidden = true;
            IsTouchable = false;
            WordsBtn.IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }

        public void Show(bool animated = false)
        {
            if (animated)
            {
                if (IsMinimized)
                    btnPanel_minimize_bonus_to_minimize();
                else
                    btnPanel_maximize_bonus();
            }
            else
            {
                btnPanel_default();
            }

            IsHidden = false;
            IsTouchable = true;
            WordsBtn.IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

        public void Minimize()
        {
            _featureClientEvents.IndicatorEvent(WordsPanelEventValue.Collapsed);

            arrowBtn_up2();
            btnPanel_minimize();

            IsMinimized = true;
            // Only the words button is disabled while minimized; the arrow button keeps its touch
            // setting.
            WordsBtn.IsTouchable = false;
        }

        public void Maximize()
        {
            _featureClientEvents.IndicatorEvent(WordsPanelEventValue.Expanded);

            arrowBtn_up();

            btnPanel_maximize();

            IsMinimized = false;
            WordsBtn.IsTouchable = true;
        }
    }
}
