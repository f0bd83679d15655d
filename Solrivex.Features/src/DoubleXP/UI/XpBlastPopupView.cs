/*
 * Renders the XP blast popup from the last booster info it was given. SetupBoosterView only stores
 * the info, and every Update frame redraws from it. Each frame sets the big multiplier, both
 * durations and both counts, shows a countdown for the running booster, and moves the activate
 * buttons' state machines. The controller asks whether a button can activate by reading those
 * state machines on the Game context.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;
using Pulse;

namespace Solrivex.Features.DoubleXP.UI
{
    public class XpBlastPopupView : PopupsXpBlastPopupViewBase
    {
        /// <summary>
        /// Replaced by each SetupBoosterView call; null means nothing is drawn.
        /// </summary>
        private XpBoosterInfo _boosterInfo;
        public XpBlastPopupView(Node root) : base(root)
        {
        }

        public void SetupBoosterView(XpBoosterInfo boosterInfo)
        {
            _boosterInfo = boosterInfo;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // The redraw runs each frame, so the running booster's countdown text keeps ticking
            // without any new info.
            UpdateBoosterView();
        }

        void UpdateBoosterView()
        {
            if (_boosterInfo is null)
                return;
            // Config entries are matched to buttons by type description. The multiplier is shown
            // for the big type only, and entries of other types are ignored.
            foreach (var boosterConfig in _boosterInfo.Config)
            {
                if (boosterConfig.Type == XpBoosterType.Big.GetDescription())
                {
                    BoosterMultiplier.Text = NumberFormatter.Format(boosterConfig.Multiplier.GetValueOrDefault(), 2);
                    
                    // A missing DurationMs counts as 0, which shows as 0 in the minutes state.
                    var time = TimeSpan.FromMilliseconds((double)boosterConfig.DurationMs.GetValueOrDefault());
                    SetupDuration(time, BigBooster, _bigBoosterXPBoosterDuration);
                }
                else if (boosterConfig.Type == XpBoosterType.Small.GetDescription())
                {
                    var time = TimeSpan.FromMilliseconds((double)boosterConfig.DurationMs.GetValueOrDefault());
                    SetupDuration(time, LowBooster, _lowBoosterXPBoosterDuration);
                }
            }
            // Counts come from the state's queue, and a null state gives 0. The "_1" nodes belong
            // to the big booster and the "_0" nodes to the small one.
            SetupBoosterCount(XpBoosterType.Big, Xp_blast_1indicatorindicatorTxt, Xp_blast_1indicator, Xp_blast_1contentController);
            SetupBoosterCount(XpBoosterType.Small, Xp_blast_0indicatorindicatorTxt, Xp_blast_0indicator, Xp_blast_0contentController);

            // While a booster is running, its panel shows the remaining time, formatted as
            // "hh:mm:ss" without days. The other activate button is sent "dis" if it is up, so a
            // second booster cannot be started. When none is running, both buttons are sent "up".
            if (_boosterInfo.State.IsActive())
            {
                if (_boosterInfo.State.Value.Type == XpBoosterType.Big.GetDescription())
                {
                    Xp_blast_1contentController.SendEventIfNeeded("timer");
                    Xp_blast_1contentControllertimerTx.Text =
                        (_boosterInfo.State.GetLeftTime().ToString("hh\\:mm\\:ss"));
                    if (Xp_blast_0contentControlleractivateBtn.StateMachine.AnyActiveState("_up"))
                    {
                        Xp_blast_0contentControlleractivateBtn.SendEvent("dis");
                    }
                }
                else if (_boosterInfo.State.Value.Type == XpBoosterType.Small.GetDescription())
                {
                    Xp_blast_0contentController.SendEventIfNeeded("timer");
                    Xp_blast_0contentControllertimerTx.Text =
                        (_boosterInfo.State.GetLeftTime().ToString("hh\\:mm\\:ss"));
                    if (Xp_blast_1contentControlleractivateBtn.StateMachine.AnyActiveState("_up"))
                    {
                        Xp_blast_1contentControlleractivateBtn.SendEvent("dis");
                    }
                }
            }
            else
            {
                Xp_blast_0contentControlleractivateBtn.SendEventIfNeeded("up");
                Xp_blast_1contentControlleractivateBtn.SendEventIfNeeded("up");
            }
        }

        /// <summary>
        /// Chooses the unit state by whole hours and shows the truncated number. 45 min gives
        /// "minutes" with 45, 90 min gives "hour" with 1 (TotalHours 1.5), and 3 h gives "hours"
        /// with 3.
        /// </summary>
        public static void SetupDuration(TimeSpan duration, Node timerStateNode, BitmapTextNode timerTextNode)
        {
            if (duration.TotalHours < 1)
            {
                timerStateNode.SendEventIfNeeded("minutes");
                timerTextNode.Text = NumberFormatter.Format((int)duration.TotalMinutes, 2);
            }
            else if (duration.TotalHours < 2)
            {
                timerStateNode.SendEventIfNeeded("hour");
                timerTextNode.Text = NumberFormatter.Format((int)duration.TotalHours, 2);
            }
            else
            {
                timerStateNode.SendEventIfNeeded("hours");
                timerTextNode.Text = NumberFormatter.Format((int)duration.TotalHours, 2);
            }
        }

        /// <summary>
        /// A count above 0 shows the indicator and puts the button in its "btn" state. Otherwise
        /// the indicator is hidden and the button shows "empty".
        /// </summary>
        void SetupBoosterCount(XpBoosterType xpBoosterType, BitmapTextNode countText, Node countNode, Node boosterButton)
        {
            var count = _boosterInfo.State.Value.GetBoostersCount(xpBoosterType);
            countText.Text = NumberFormatter.Format(count, 2);
            countNode.SendEventIfNeeded(count > 0 ? "indicator_show" : "indicator_hide");
            boosterButton.SendEventIfNeeded(count > 0 ? "btn" : "empty");
        }
        
        /// <summary>
        /// Both the panel must be in "btn", meaning boosters are available, and the activate button
        /// must be "_up", meaning it was not disabled by a running booster.
        /// </summary>
        public bool IsBigBoosterBtnInActivateMode()
        {
            return IsButtonInState(Xp_blast_1contentController, "btn") && 
                   IsButtonInState(Xp_blast_1contentControlleractivateBtn, "_up");
        }
        
        public bool IsSmallBoosterBtnInActivateMode()
        {
            return IsButtonInState(Xp_blast_0contentController, "btn") && 
                   IsButtonInState(Xp_blast_0contentControlleractivateBtn, "_up");
        }

        /// <summary>
        /// The state machine is read inside ContextMarshaller.Marshal on the Game context, and the
        /// result comes back through the captured res. It is correct only if the lambda has run by
        /// the time Marshal returns.
        /// </summary>
        bool IsButtonInState(Node button, string stateId)
        {
            bool res = false;
            ContextMarshaller.Marshal(Game, () =>
            {
                res = button.StateMachine.AnyActiveState(stateId);
            });
            return res;
        }
    }
}
