/*
 * View for the card popup. It switches the card state machine to the given step, writes multiplier
 * and purchase-count texts into every node of each id pattern, sets step button states, and on
 * each Update shows a countdown to the card reset in the footer. SetCard records the reset
 * duration together with the time it was received, and TimeToEnd counts down from that moment.
 */
using System;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public class ContinuesPurchaseCardPopup : ContinuesPurchasePurchaseProgressViewBase
    {
        private const string StepBtnPattern = "Step{0}Btn";
        private const string TitleMultiplierTextId = "TitleMultiplierText_{0}";
        private const string MultiplierTextId = "MultiplierText_{0}";
        private const string PurchaseCountText1Id = "PurchaseCountText1_{0}";
        private const string PurchaseCountText2Id = "PurchaseCountText2_{0}";

        /// <summary>
        /// Reset duration in milliseconds from SetCard; TimeToEnd sets it to null once it is not
        /// positive, which keeps the footer hidden.
        /// </summary>
        private long? _timeToCardReset;
        private DateTime _updateTime;

        public ContinuesPurchaseCardPopup(Node root) : base(root)
        {
        }

        public void SetCard(int cardIndex, ContinuesPurchaseMultiplierDTO multiplier, long? timeToCardReset)
        {
            _updateTime = DateTime.Now;
            _timeToCardReset = timeToCardReset;
            // The state event is sent through Game.MarshalAsync; card index 2 sends "step2".
            Game.MarshalAsync(() => _root.StateMachine.SendEvent(new ParamEvent<string>("step" + cardIndex)));
            
            SetTextForFields(cardIndex, TitleMultiplierTextId, NumberFormatter.Format(multiplier.Multiplier.GetValueOrDefault()));
            SetTextForFields(cardIndex, MultiplierTextId, NumberFormatter.Format(multiplier.Multiplier.GetValueOrDefault()));
            SetTextForFields(cardIndex, PurchaseCountText1Id, NumberFormatter.Format(multiplier.PurchaseNumber.GetValueOrDefault()));
            SetTextForFields(cardIndex, PurchaseCountText2Id, NumberFormatter.Format(multiplier.PurchaseNumber.GetValueOrDefault()));
        }

        private void SetTextForFields(int stepId, string baseTextId, string text)
        {
            // Every node with the id gets the text, such as MultiplierText_2 for step 2, so
            // duplicates of a field stay in sync.
            foreach (var textNode in _root.FindAllById<TextRendererNode>(string.Format(baseTextId, stepId)))
            {
                textNode.Text = text;
            }
        }

        public void SetBtnState(int purchaseIndex, StepBtnState state)
        {
            // Step 3 maps to the node "Step3Btn", and the event name is the state's description.
            var btn = FindById<Node>(string.Format(StepBtnPattern, purchaseIndex));
            btn.StateMachine.SendEvent(new ParamEvent<string>(state.GetDescription()));
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            if (_timeToCardReset > 0)
            {
                FooterTxt.StateMachine.SendEvent(new ParamEvent<string>("show"));
                TimerTxt.Text = TimeUtils.FormatWithDays(TimeToEnd);
            }
            else
            {
                FooterTxt.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }

            base.Update(time, transformModel, customModels);
        }

        public TimeSpan TimeToEnd
        {
            get
            {
                if (_timeToCardReset > 0)
                {
                    // Remaining time is receive time plus the duration minus now: 90000 ms
                    // received 30 s ago leaves 60 s.
                    return _updateTime.AddMilliseconds(_timeToCardReset.Value) - DateTime.Now;
                }
                
                _timeToCardReset = null;
                return TimeSpan.Zero;
            }
        }
    }
}
