/*
 * Drives the booster button, counter, progress bar, buy and use popups and the two booster
 * tutorials inside the parent ContestView. The public entry points wrap their work in
 * ContextMarshaller.Marshal on the game. Update recomputes all booster visuals every frame from
 * the last value passed to UpdateBoosterInfo, so new server data takes effect on the next frame.
 * Both tutorials share one display timestamp. Each subscribes AcceptBoosterTouch, and a touch or
 * TryCloseTutorial can close one only after more than one second has passed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Contests.Services;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Views
{
    public class BoostersView : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<BoostersView>();
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Null until UpdateBoosterInfo or ShowBuyBooster stores a value; while it is null, Update
        /// changes nothing on screen.
        /// </summary>
        private TimedValue<ContestBoosterDTO> _boosterInfo;
        /// <summary>
        /// Shared by both tutorials, so showing one restarts the one-second guard of the other.
        /// </summary>
        private DateTime _tutorialDisplayTime;

        public bool IsBadgeTutorialShown { get; private set; }
        public bool IsButtonTutorialShown { get; private set; }
        public ContestView ContestView { get; private set; }
        /// <summary>
        /// Both events start with an empty delegate, so they can be raised without a null check
        /// even when nobody subscribed.
        /// </summary>
        public event Action TutorialShown = () => {};
        public event Action TutorialClosed = () => {};

        public BoostersView(Pulse.Game game, IPriceFormatter priceFormatter) : base(game)
        {
            _priceFormatter = priceFormatter;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The cast requires the parent node to be a ContestView; any other parent throws
            // InvalidCastException here.
            ContestView = (ContestView) Parent;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Booster visuals are refreshed before the base update runs for this frame.
            UpdateBoosterInternal();
            base.Update(time, transformModel, customModels);
        }

        public void HideBoosterPopup()
        {
            // Raises TutorialClosed before sending "hide", so listeners learn of the close before
            // the popup state changes.
            ContextMarshaller.Marshal(Game, () =>
            {
                TutorialClosed();
                ContestView.InfoPopups.SendEvent("hide");
            });
        }

        public bool IsBoosterPopupVisible()
        {
            var result = false;
            // The popup counts as visible whenever its "hidden" state is not active. The result is
            // captured by the lambda and read after Marshal returns.
            ContextMarshaller.Marshal(Game, () => result = !ContestView.InfoPopups.StateMachine.AnyActiveState("hidden"));
            return result;
        }

        /// <summary>
        /// When a payment page is present, PaymentOptions must hold at least three entries, because
        /// indexes 0, 1 and 2 are read. The fade flag only chooses between the "buy" and
        /// "buy_no_fade" states, or between the cut variants when there is no page.
        /// </summary>
        public void ShowBuyBooster(PaymentPageResponse boosterPage, TimedValue<ContestBoosterDTO> boosterInfo, bool fade)
        {
            ContextMarshaller.Marshal(Game, () =>
                {
                    TutorialShown();
                    UpdateBoosterInfo(boosterInfo);
                    UpdateBoosterBuyPopup(boosterInfo.CurMsBoosterToEnd());

                    if (boosterPage.PaymentPage != null)
                    {
                        // Each of the three options fills its own count, loyalty-points text and
                        // local price label; a missing ContributionPoints shows as 0.
                        var payOption = boosterPage.PaymentPage.PaymentOptions[0];
                        ContestView.BuyBoosterCount_0.Text = NumberFormatter.Format(payOption.EndValue, 2);
                        ContestView.LoyaltyPointsText_0.Text = NumberFormatter.Format(payOption.ContributionPoints ?? 0, 2);
                        ContestView.BuyBoosterBtn_0PriceText.SetupLocalPriceSafe(_priceFormatter, payOption);

                        var payOption1 = boosterPage.PaymentPage.PaymentOptions[1];
                        ContestView.BuyBoosterCount_1.Text = NumberFormatter.Format(payOption1.EndValue, 2);
                        ContestView.LoyaltyPointsText_1.Text = NumberFormatter.Format(payOption1.ContributionPoints ?? 0, 2);
                        ContestView.BuyBoosterBtn_1PriceText.SetupLocalPriceSafe(_priceFormatter, payOption1);

                        var payOption2 = boosterPage.PaymentPage.PaymentOptions[2];
                        ContestView.BuyBoosterCount_2.Text = NumberFormatter.Format(payOption2.EndValue, 2);
                        ContestView.LoyaltyPointsText_2.Text = NumberFormatter.Format(payOption2.ContributionPoints ?? 0, 2);
                        ContestView.BuyBoosterBtn_2PriceText.SetupLocalPriceSafe(_priceFormatter, payOption2);

                        var animateId = fade ? "buy" : "buy_no_fade";                        
                        ContestView.InfoPopups.SendEvent(animateId);
                    }
                    else
                    {
                        var animateId = fade ? "buy_cut" : "buy_cut_no_fade";
                        ContestView.InfoPopups.SendEvent(animateId);
                    }

                }
            );
        }

        private void UpdateBoosterBuyPopup(long curMsToFreeCollect)
        {
            // Only touches the timer labels while one of the four buy states is active, so
            // per-frame calls cost nothing when the popup is closed.
            if (ContestView.InfoPopups.StateMachine.AnyActiveState(st => st.Id == "buy"
                                                                      || st.Id == "buy_cut"
                                                                      || st.Id == "buy_no_fade"
                                                                      || st.Id == "buy_cut_no_fade"))
                

            {
                if (curMsToFreeCollect > 0)
                {
                    var ts = TimeSpan.FromMilliseconds(curMsToFreeCollect);
                    // The format switches on total hours. For example, 5,400,000 ms (1.5 h) gives
                    // "01:30:00" and 90,000 ms gives "01:30".
                    string toFreeString = ts.TotalHours > 1 ? @"hh\:mm\:ss" : @"mm\:ss";
                    var txt = ts.ToString(toFreeString);
                    ContestView.NewBoosterTimerText.Text = txt;
                }

                // A negative value hides both labels. At exactly zero they stay visible, but the
                // text keeps its previous value.
                ContestView.NewBoosterTimerText.Visible = curMsToFreeCollect >= 0;
                ContestView.RechargeText.Visible = curMsToFreeCollect >= 0;
            }
        }

        private void UpdateBoosterInternal()
        {
            TimedValue<ContestBoosterDTO> obj = _boosterInfo;
            if(obj == null)
                return;

            // A missing count is treated as 0, which SetBoosterCount shows as "+".
            int boosterCount = _boosterInfo.Value.BoostersCount ?? 0;
            SetBoosterCount(boosterCount);

            // booster status
            long resultMaxLength = obj.Value.BoosterEndTs.GetValueOrDefault() - obj.Value.BoosterStartTs.GetValueOrDefault();
            // Remaining time is capped at the booster's full span. For example, start 1000 and end
            // 61000 give a max of 60000, so a remaining 75000 is shown as 60000, a full bar.
            long resultValue = Math.Min(obj.CurMsBoosterToEnd(), resultMaxLength);
            if (resultValue > 0)
            {
                // While the booster runs, the button cannot be touched and shows its timer state;
                // once time is up it becomes touchable and the bar is drawn full as 1 of 1.
                ContestView.BoosterBtn.IsTouchable = false;
                SetBoosterBtnState("timer");
                SetBoosterProgress(resultValue, resultMaxLength);
            }
            else
            {
                ContestView.BoosterBtn.IsTouchable = true;
                SetBoosterBtnState("up");
                SetBoosterProgress(1, 1);
            }

            // buy popup booster status
            long resultBuyMaxLength = obj.Value.NextFreeCollectTs.GetValueOrDefault() - obj.Value.LastFreeCollectTs.GetValueOrDefault();
            // The free-collect window is clamped the same way, using the span between the last and
            // the next free collect.
            long resultBuyValue = Math.Min(obj.CurMsToFreeCollect(), resultBuyMaxLength);
            // The timer label gets the booster's remaining time, while the buy popup gets the
            // remaining time to the next free collect.
            UpdateBoosterTimerPopup(resultValue);
            UpdateBoosterBuyPopup(resultBuyValue);
        }

        private void SetBoosterCount(int boosterCount)
        {
            // A zero or negative count shows "+" in place of a number.
            ContestView.BoosterCount.Text = boosterCount > 0
                                                ? NumberFormatter.Format(boosterCount, 2)
                                                : "+";
        }

        private void SetBoosterProgress(long value, long max)
        {
            ContestView.BoosterProgress.Numeric.SetValues(0.0f, value, max);
        }

        private void SetBoosterBtnState(string stateId)
        {
            ContestView.BoosterBtn.SendEvent(stateId);
        }

        public void ShowUseBoosterPopup()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                TutorialShown();
                ContestView.InfoPopups.SendEvent("active");
            });
        }

        /// <summary>
        /// Only rewrites the label while time remains; otherwise the last text is left in place.
        /// </summary>
        private void UpdateBoosterTimerPopup(long msToBoosterEnd)
        {
            if (msToBoosterEnd > 0)
            {
                var ts = TimeSpan.FromMilliseconds(msToBoosterEnd);
                string timeFormatSeconds = ts.TotalHours > 1 ? @"hh\:mm\:ss" : @"mm\:ss";
                var txt = ts.ToString(timeFormatSeconds);
                ContestView.BoosterBtntimerColorstimer.Text = txt;
            }
        }

        public void UpdateBoosterInfo(TimedValue<ContestBoosterDTO> boosterInfo)
        {
            // Only stores the value and is not marshalled; the next Update applies it to the view.
            _boosterInfo = boosterInfo;
        }

        public void DisplayTutorialButton()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                TutorialShown();
                // Subscribing before the state change lets touches on the tutorial overlay reach
                // AcceptBoosterTouch as soon as it shows.
                ContestView.TutorialBoosterTopTouch.TouchEvent += AcceptBoosterTouch;
                IsButtonTutorialShown = true;
                _tutorialDisplayTime = DateTime.Now;

                ContestView.TutorialBoosterTop.SendEvent("tutorialBooster");
            });
        }

        public void DisplayTutorialBadge()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                TutorialShown();
                IsBadgeTutorialShown = true;
                _tutorialDisplayTime = DateTime.Now;

                ContestView.ContentTutorialBoosterPlayerTouch.TouchEvent += AcceptBoosterTouch;
                ContestView.ContentTutorialBoosterPlayer.SendEvent("show");
            });
        }

        private void AcceptBoosterTouch(Node arg1, AbstractTouchEvent arg2)
        {
            // Tries the button tutorial first and the badge tutorial only if that fails. If
            // neither can close, the touch is accepted, so touches in the first second after
            // display are consumed.
            if (!CompleteFirstTutorialStage() && !CompleteSecondTutorialStage())
                arg2.Accept();
        }

        public bool TryCloseTutorial()
        {
            // Same close attempt as a touch, but without consuming anything; returns true if
            // either tutorial was closed.
            return CompleteFirstTutorialStage() || CompleteSecondTutorialStage();
        }

        private bool CompleteFirstTutorialStage()
        {
            // Closes only while the "tutorialBooster" state is active and more than one second has
            // passed since display. It then hides the tutorial, clears the flag, detaches the
            // touch handler and raises TutorialClosed.
            if (ContestView.TutorialBoosterTop.StateMachine.AnyActiveState("tutorialBooster"))
            {
                if ((DateTime.Now - _tutorialDisplayTime).TotalSeconds > 1)
                {
                    ContestView.TutorialBoosterTop.StateMachine.ActivateStateIfNeeded("tutorialHide");

                    IsButtonTutorialShown = false;
                    ContestView.TutorialBoosterTopTouch.TouchEvent -= AcceptBoosterTouch;
                    TutorialClosed();
                    return true;
                }
            }
            return false;
        }

        private bool CompleteSecondTutorialStage()
        {
            // The badge tutorial counts as open whenever its "hide" state is not active; the same
            // one-second guard applies before it is hidden and detached.
            if (!ContestView.ContentTutorialBoosterPlayer.StateMachine.AnyActiveState("hide"))
            {
                if ((DateTime.Now - _tutorialDisplayTime).TotalSeconds > 1)
                {
                    ContestView.ContentTutorialBoosterPlayer.StateMachine.ActivateStateIfNeeded("hide");
                    ContestView.ContentTutorialBoosterPlayerTouch.TouchEvent -= AcceptBoosterTouch;
                    IsBadgeTutorialShown = false;
                    TutorialClosed();
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Both handlers are detached so the touch nodes no longer call into this view after
            // disposal, whichever tutorials were shown.
            ContestView.TutorialBoosterTopTouch.TouchEvent -= AcceptBoosterTouch;
            ContestView.ContentTutorialBoosterPlayerTouch.TouchEvent -= AcceptBoosterTouch;
            base.Dispose(disposing);
        }
    }
}
