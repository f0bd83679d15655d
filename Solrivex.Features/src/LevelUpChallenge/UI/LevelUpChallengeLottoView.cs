/*
 * Lotto popup view. It writes prize values onto five free and five paid ball boards, shows the
 * paid price and multiplier, and drives the orb animations. Stopping orbs takes two steps.
 * StopOrbs or StopPaidOrbs stores the win slot and subscribes a one-shot listener. The next event
 * that listener processes sends orbs_stop_N for that slot on the game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Wrappers;
using MinigameEngine.Resources;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeLottoView : PopupsLevelUpChallengeLottoViewBase
    {
        private IResourceEntityListener _stopListener;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Slot shared by the free and paid stop paths; read when the deferred stop event is sent.
        /// </summary>
        private int _winIndex;

        public LevelUpChallengeLottoView(
            Node root
            , IPriceFormatter priceFormatter)
          : base(root)
        {
            _priceFormatter = priceFormatter;
        }

        /// <summary>
        /// Reads boards ballBoard_0 to ballBoard_4, so Free needs at least five entries; a null
        /// entry shows as 0.
        /// </summary>
        public void SetupBoard(Network.Api.Levelup.Dto.LevelUpBonusInfoDTO bonusInfo)
        {
            // 보드판에 아이템 표시
            for (int i = 0; i <= 4; i++)
            {
                var ballBoard = FindById(string.Format("ballBoard_{0}", i));
                var prizeTxt = ballBoard.FindById<TextRendererNode>("prizeTxt");

                prizeTxt.Text = bonusInfo.Free[i].GetValueOrDefault().ToString();
            }
        }

        /// <summary>
        /// Mirrors SetupBoard on the _paid boards using Paid, then sets the price on playBtn_paid
        /// and switches the mode to paid.
        /// </summary>
        public void ShowPaidBoard(Network.Api.Levelup.Dto.LevelUpBonusInfoDTO bonusInfo)
        {
            // 보드판에 아이템 표시
            for (int i = 0; i <= 4; i++)
            {
                var ballBoard = FindById(string.Format("ballBoard_{0}_paid", i));
                var prizeTxt = ballBoard.FindById<TextRendererNode>("prizeTxt");

                prizeTxt.Text = bonusInfo.Paid[i].GetValueOrDefault().ToString();
            }

            var playBtn = FindById("playBtn_paid");
            var priceTxt = playBtn.FindById<TextRendererNode>("priceTxt");

            priceTxt.SetupLocalPriceSafe(_priceFormatter, bonusInfo.PaymentOptionWrapper.PaymentOption);

            // 보드판에 멀티플라이어 표시
            var multiplierTxts = FindAllById<TextRendererNode>("multiplierTxt");
            foreach(var multiplierTxt in multiplierTxts)
            {
                // Every multiplierTxt node shows the last entry of Paid.
                multiplierTxt.Text = NumberFormatter.Format(bonusInfo.Paid.LastOrDefault().Value
                    , 2);
            }

            Modes_free_to_paid();
        }

        public void StartOrbs()
        {
            FindById("orbs").SendEventIfNeeded("orbs_start");
        }

        public void StopOrbs(int winIndex)
        {
            _winIndex = winIndex;
            // The stop event is not sent here; it waits for the listener's next processed event.
            _stopListener = new NodeListenerWrapper(Listener);
            _stopListener.EventProcessed += OnListenerEvent;
        }

        private void OnListenerEvent(string obj)
        {
            // A win index of 2 sends orbs_stop_2. The handler then detaches, so later events send
            // nothing.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.FindById("orbs").SendEventIfNeeded(string.Format("orbs_stop_{0}", _winIndex));
            });

            _stopListener.EventProcessed -= OnListenerEvent;
        }

        public void StartPaidOrbs()
        {
            FindById("orbsPaid").SendEventIfNeeded("orbs_start");
        }

        public void StopPaidOrbs(int winIndex)
        {
            _winIndex = winIndex;
            _stopListener = new NodeListenerWrapper(Listener);
            _stopListener.EventProcessed += OnPaidListenerEvent;
        }

        private void OnPaidListenerEvent(string obj)
        {
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.FindById("orbsPaid").SendEventIfNeeded(string.Format("orbs_stop_{0}", _winIndex));
            });

            _stopListener.EventProcessed -= OnPaidListenerEvent;
        }
    }
}
