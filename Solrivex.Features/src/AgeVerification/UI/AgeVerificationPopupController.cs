/*
 * Drives the age-check popup. The player types an age, the verify handler compares it with a
 * configured minimum, and repeated under-age entries start a cooldown. The cooldown's start is
 * stored, so it still applies when the popup is opened again. OnInitialize wires the view events
 * and uses the stored failure time to choose between the countdown state and the age prompt.
 * UpdateView runs on every view update to filter the input, run the countdown and switch the
 * verify button. The _cooldownEnd and Retries fields are shared by these paths, and each state
 * change is reported to analytics.
 */
using System;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.AgeVerification.UI
{
    public class AgeVerificationPopupController : OperationControllerBase<AgeVerificationPopupOperation, AgeVerificationPopupView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AgeVerificationPopupController>();
        private const string AgeVerificationType = "age_verification";
        private const string PopupName = "popup";
        private const string KeyboardName = "keyboard";
        private const string VerificationName = "verification";
        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Counts under-age entries since the last cooldown ended. AgainClicked leaves it
        /// untouched, so retries add up across visits to the retry screen.
        /// </summary>
        private int Retries { get; set; } = 0;
        /// <summary>
        /// End of the current cooldown. It is set from the stored failure time during init or from
        /// the moment of failure in VerifyClicked, and UpdateView reads it for the countdown.
        /// </summary>
        private DateTime _cooldownEnd;
        /// <summary>
        /// Placeholder text captured at init, used to tell untouched input apart from typed digits.
        /// </summary>
        private string _defaultAgeText;
        private bool _keyboardShown = false;
        private Vector2D _startViewPosition;

        public AgeVerificationPopupController(AgeVerificationPopupView view, AgeVerificationPopupOperation operation, IStoredProperties storedProperties, IClientProperties clientProperties, IAnalyticsService analyticsService) : base(view, operation)
        {
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
            _analyticsService = analyticsService;
        }

        protected override void OnInitialize()
        {
            // Captured before anything moves the view, so the keyboard handlers can shift away
            // from this position and restore it.
            _startViewPosition = View.TransformModel.Position;
            base.OnInitialize();
            SetupActionEventHandler(act => View.AgainBtnClicked += act, act => View.AgainBtnClicked -= act, AgainClicked);
            SetupEventHandler(act => View.VerifyBtnClicked += act, act => View.VerifyBtnClicked -= act, VerifyClicked);
            _defaultAgeText = View.Age.Text;
            View.Age.TouchEvent += AgeTouch;
            View.OnUpdate += UpdateView;
            View.Game.Platform.InputManager.ShowingSoftInput += InputManagerOnShowingSoftInput;
            View.Game.Platform.InputManager.HiddingSoftInput += InputManagerOnHiddingSoftInput;
            View.Modes_show_Sync();

            try
            {
                // With no stored failure, the default 0 is used, and the cooldown is counted in
                // minutes. Example: a failure at 10:00 with a cooldown of 240 gives 14:00, so
                // opening the popup at 12:30 shows the timer.
                var failedTime = _storedProperties.GetClientProperty("ageVerification.failedVerificationTime", 0L);
                var failedVerificationTime = DateTimeEx.FromTimeStamp(failedTime);
                var enableTime = failedVerificationTime.AddMinutes(Cooldown);
                if (enableTime > DateTime.Now)
                {
                    _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, PopupName).WithEventValue("displayed").WithAdditionalParams("cooldown"));                        
                    _cooldownEnd = enableTime;
                    View.Popups_again_timer_Sync();
                    // Returning here means an opening during cooldown does not also report
                    // age_prompt.
                    return;
                }
            }
            catch (Exception ex)
            {
                // A parse failure falls through to the normal age prompt.
                Log.Error("Failed to parse FailedVerificationTime", ex);
            }

            _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, PopupName).WithEventValue("displayed").WithAdditionalParams("age_prompt"));
        }

        private void AgeTouch(Node arg1, Pulse.Events.AbstractTouchEvent arg2)
        {
            // Clears only the placeholder, so touching typed digits keeps them.
            if (arg2 is Pulse.Events.TouchEvent touch && View.Age.IsInPoint(arg2.Touch.Location))
            {
                if (View.Age.Text == _defaultAgeText)
                {
                    View.Age.Text = "";
                }
            }
        }

        /// <summary>
        /// These three values are read on each access, with defaults 18, 3 and 240. Cooldown is
        /// used as minutes through AddMinutes.
        /// </summary>
        private int MinAge => _clientProperties.Get("ageVerification.minAge", 18);
        private int MaxRetries => _clientProperties.Get("ageVerification.maxRetries", 3);
        private int Cooldown => _clientProperties.Get("ageVerification.cooldown", 240);

        private async Task VerifyClicked()
        {
            // Text that does not parse as an integer makes the click a no-op.
            if (int.TryParse(View.Age.Text, out var resultInt))
            {
                // An age equal to the minimum passes: with a minimum of 18, entering 18 passes and
                // 17 fails.
                if (resultInt < MinAge)
                {
                    // Because of the pre-increment, with MaxRetries 3 the first two under-age
                    // entries show the retry state and the third starts the cooldown.
                    if (++Retries >= MaxRetries)
                    {
                        var failedTime = DateTime.Now;
                        _cooldownEnd = failedTime.AddMinutes(Cooldown);
                        // The save uses ConfigureAwait(false), so the view updates after it are
                        // marshalled to the game context.
                        await _storedProperties.SaveProperty("ageVerification.failedVerificationTime", failedTime.ToTimestamp().ToString(), BelongsTo.User).ConfigureAwait(false);
                        ContextMarshaller.Marshal(View.Game, () =>
                        {
                            View.Age.Text = "";
                            View.Popups_again_timer_Sync(false);
                        });
                        _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, VerificationName).WithEventValue("failed_cooldown"));
                    }                        
                    else
                    {
                        View.Age.Text = "";
                        View.Popups_again_Sync(false);
                        _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, VerificationName).WithEventValue("failed_retry"));
                    }                        
                }                    
                else
                {
                    // The save finishes before the operation completes, so the pass time is
                    // already stored by then.
                    await _storedProperties.SaveProperty("ageVerification.passedVerificationTime", DateTime.UtcNow.ToTimestamp().ToString(), BelongsTo.User).ConfigureAwait(false);
                    _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, VerificationName).WithEventValue("passed"));
                  
                    ContextMarshaller.Marshal(View.Game, () => View.Game.Platform.InputManager.HideSoftInput());
                    Operation.Complete(VoidType.Value);
                }                    
            }            
        }

        private void AgainClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, PopupName).WithEventValue("retry_clicked"));
            View.Age.Text = "";
            View.Popups_enter_age_Sync();
        }

        protected override void OnStop()
        {
            base.OnStop();
            _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, PopupName).WithEventValue("closed"));
            // Removes the four subscriptions added directly in OnInitialize. Without this, the
            // view and the input manager would keep calling into a stopped controller.
            View.Age.TouchEvent -= AgeTouch;
            View.OnUpdate -= UpdateView;
            View.Game.Platform.InputManager.ShowingSoftInput -= InputManagerOnShowingSoftInput;
            View.Game.Platform.InputManager.HiddingSoftInput -= InputManagerOnHiddingSoftInput;
        }

        private void UpdateView()
        {
            // Non-digit characters are stripped on every update, except while the placeholder is
            // showing. The index moves on only when a character is kept, because a removal shifts
            // the next character into place: "1a8" becomes "18".
            if (View.Age.Text != _defaultAgeText)
            {
                for (var i = 0; i < View.Age.Text.Length;)
                {
                    if (!char.IsDigit(View.Age.Text[i]))
                    {
                        View.Age.Text = View.Age.Text.Remove(i, 1);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            // While the countdown state is active, reaching the stored end resets Retries and
            // returns to the age prompt. Otherwise the remaining time is shown; for example, 1 h
            // 30 min left appears as 01:30:00.
            if (View.Popups.AnyActiveState("again_timer"))
            {
                var diff = _cooldownEnd - DateTime.Now;
                if (diff.TotalMilliseconds <= 0)
                {
                    Retries = 0;
                    View.Age.Text = "";
                    View.Popups_enter_age();
                    _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, PopupName).WithEventValue("cooldown_end"));
                }                    
                else
                {
                    View.TimerTxt.Text = diff.ToString(@"hh\:mm\:ss");
                }                    
            }
            
            // Enables verify only for text that parses as an integer, so an empty field leaves it
            // disabled.
            if (int.TryParse(View.Age.Text, out var resultInt))
                View.VerifyBtn_up_Sync(false);
            else
                View.VerifyBtn_dis_Sync(false);
        }

        private void InputManagerOnHiddingSoftInput()
        {
            // Acts only after a show, so a hide with no prior show neither tracks an event nor
            // moves the view.
            if (_keyboardShown)
            {
                _keyboardShown = false;
                _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, KeyboardName).WithEventValue("hidden"));
                View.TransformModel.Position = _startViewPosition;
            }
        }

        private void InputManagerOnShowingSoftInput(IEventListener eventListener)
        {
            _keyboardShown = true;
            _analyticsService.TrackEvent(new FluentClientEvent(AgeVerificationType, KeyboardName).WithEventValue("displayed"));
            // Subtracts two ninths of the view's height from the start Y, e.g. 180 for an 810-tall
            // view. Working from the start position keeps repeated shows from stacking.
            View.TransformModel.Position = new Vector2D(_startViewPosition.X, _startViewPosition.Y - (2 * View.BoundingRect.Height / 9));
        }
    }
}
