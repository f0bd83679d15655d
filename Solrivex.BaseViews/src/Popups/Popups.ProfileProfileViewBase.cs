/*
 * Sends fixed, named string events to the state machines held by this popup's component fields,
 * such as _modes, _faqBtn, the error components, the previous and next buttons, and
 * _columns_states. Each event is wrapped in a fresh ParamEvent<string> whose payload is a literal,
 * so the method name alone chooses both the target component and the event. Each event has two
 * entry points. The plain method logs and hands the send, together with Game, to
 * ContextMarshaller.MarshalAsync. The _Sync method by default logs and hands it to
 * ContextMarshaller.Marshal, or with marshal false sends it directly inside the call without
 * logging.
 */
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsProfileProfileViewBase : Node
    {
        /// <summary>
        /// The lambda reads _modes when it runs, not when Modes_records is called. If _modes is
        /// reassigned in between, the new instance receives "records". The method returns once
        /// MarshalAsync returns; it neither awaits nor inspects anything that call gives back.
        /// </summary>
        public void Modes_records()
        {
            // Logging comes before the hand-off, so the entry is written even if the send later
            // fails or never runs.
            Log.Info("Sending event Modes records");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("records")));
        }

        /// <summary>
        /// marshal defaults to true, so Modes_records_Sync() with no argument takes the Marshal
        /// path. Passing false skips both the log line and ContextMarshaller, and the send then
        /// happens inside this call on the caller's thread.
        /// </summary>
        public void Modes_records_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes records");
                // The message text is the same as in Modes_records, so the log alone cannot tell
                // which of the two entry points sent "records".
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("records")));
            }
            else
            {
                // Nothing is logged on this path. A null _modes throws NullReferenceException
                // straight to the caller here, while on the marshaled paths the same fault
                // surfaces only when the lambda runs.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("records"));
            }
        }
        /// <summary>
        /// "hide" is also sent to _faqBtn by faqBtn_hide. The field being called, not the event
        /// string, keeps the two apart: Modes_hide reaches _modes only, and faqBtn_hide reaches
        /// _faqBtn only.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            // The ParamEvent is constructed inside the lambda, so each run builds its own event
            // object and no event instance is shared between calls.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Same three-way shape as every _Sync method here. With true it logs and calls Marshal;
        /// with false it sends "hide" directly with no log line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// The literal is camelCase "vipBenefit", while many other events in this class use
        /// underscores. A differently spelled name elsewhere is simply a different string.
        /// </summary>
        public void Modes_vipBenefit()
        {
            Log.Info("Sending event Modes vipBenefit");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("vipBenefit")));
        }

        /// <summary>
        /// Calling with marshal true or false picks the route only; "vipBenefit" reaches _modes
        /// either way.
        /// </summary>
        public void Modes_vipBenefit_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes vipBenefit");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("vipBenefit")));
            }
            else
            {
                // This direct send runs before the method returns, unlike Modes_vipBenefit, which
                // only hands the lambda over.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("vipBenefit"));
            }
        }
        /// <summary>
        /// Each call sends exactly one event. Switching _modes from "edit" back to "profile" takes
        /// a second call, Modes_profile.
        /// </summary>
        public void Modes_edit()
        {
            Log.Info("Sending event Modes edit");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("edit")));
        }

        /// <summary>
        /// The default true keeps logging on. Only an explicit false produces a silent send.
        /// </summary>
        public void Modes_edit_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes edit");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("edit")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("edit"));
            }
        }
        /// <summary>
        /// "profile" is one of five _modes events in this class: records, hide, vipBenefit, edit
        /// and profile.
        /// </summary>
        public void Modes_profile()
        {
            Log.Info("Sending event Modes profile");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("profile")));
        }

        /// <summary>
        /// As with the other _modes senders, the log line names the component "Modes", while the
        /// field it drives is _modes.
        /// </summary>
        public void Modes_profile_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes profile");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("profile")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("profile"));
            }
        }
        /// <summary>
        /// Method names are the field name without its underscore plus the event name. For _faqBtn
        /// that gives faqBtn_hover in lower case, whereas _modes gives Modes_... in upper case.
        /// </summary>
        public void faqBtn_hover()
        {
            Log.Info("Sending event faqBtn hover");
            ContextMarshaller.MarshalAsync(Game, () => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Sending "hover" directly with marshal false skips ContextMarshaller entirely, so this
        /// thread drives _faqBtn's state machine itself.
        /// </summary>
        public void faqBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event faqBtn hover");
                ContextMarshaller.Marshal(Game, () => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Identical to Modes_hide apart from the target field. Both senders are needed because one
        /// call never reaches two components.
        /// </summary>
        public void faqBtn_hide()
        {
            Log.Info("Sending event faqBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// The log line "faqBtn hide" differs from "Modes hide", so this path stays distinguishable
        /// in logs, though not from faqBtn_hide.
        /// </summary>
        public void faqBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event faqBtn hide");
                ContextMarshaller.Marshal(Game, () => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// "up" is shared with _prevBtn and _nextBtn. Which button changes depends only on the
        /// field the lambda reads.
        /// </summary>
        public void faqBtn_up()
        {
            Log.Info("Sending event faqBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Worked case: faqBtn_up_Sync(false) sends "up" to _faqBtn immediately and writes nothing
        /// to the log.
        /// </summary>
        public void faqBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event faqBtn up");
                ContextMarshaller.Marshal(Game, () => _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _faqBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// _infoTooltips receives only this one event from the class, "empty". The same string is
        /// also sent to _errorMessage by ErrorMessage_empty.
        /// </summary>
        public void InfoTooltips_empty()
        {
            Log.Info("Sending event InfoTooltips empty");
            ContextMarshaller.MarshalAsync(Game, () => _infoTooltips.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// The marshaled branch passes Game to ContextMarshaller along with the lambda. The direct
        /// branch makes no use of Game.
        /// </summary>
        public void InfoTooltips_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoTooltips empty");
                ContextMarshaller.Marshal(Game, () => _infoTooltips.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _infoTooltips.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// The _errorMessage events come in show/hide pairs for email and user_name, plus "empty".
        /// Showing both messages takes two calls, one per event.
        /// </summary>
        public void ErrorMessage_show_email()
        {
            Log.Info("Sending event ErrorMessage show_email");
            ContextMarshaller.MarshalAsync(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_email")));
        }

        /// <summary>
        /// Each branch builds the same "show_email" event, so the two branches differ only in
        /// logging and in whether ContextMarshaller is involved.
        /// </summary>
        public void ErrorMessage_show_email_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorMessage show_email");
                ContextMarshaller.Marshal(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_email")));
            }
            else
            {
                _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_email"));
            }
        }
        /// <summary>
        /// Underscores inside the event name ("show_user_name") are part of the literal. The method
        /// name simply appends it after "ErrorMessage_".
        /// </summary>
        public void ErrorMessage_show_user_name()
        {
            Log.Info("Sending event ErrorMessage show_user_name");
            ContextMarshaller.MarshalAsync(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_user_name")));
        }

        /// <summary>
        /// The default marshal true means existing no-argument callers keep logging and marshaling.
        /// </summary>
        public void ErrorMessage_show_user_name_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorMessage show_user_name");
                ContextMarshaller.Marshal(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_user_name")));
            }
            else
            {
                _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("show_user_name"));
            }
        }
        /// <summary>
        /// hide_user_name is sent independently of hide_email. Hiding one leaves any event already
        /// sent for the other as it was.
        /// </summary>
        public void ErrorMessage_hide_user_name()
        {
            Log.Info("Sending event ErrorMessage hide_user_name");
            ContextMarshaller.MarshalAsync(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_user_name")));
        }

        /// <summary>
        /// With false, a null _errorMessage fails here at once rather than inside the marshaled
        /// lambda.
        /// </summary>
        public void ErrorMessage_hide_user_name_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorMessage hide_user_name");
                ContextMarshaller.Marshal(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_user_name")));
            }
            else
            {
                _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_user_name"));
            }
        }
        /// <summary>
        /// This is the counterpart of ErrorMessage_show_email. Nothing in this class tracks whether
        /// a show was sent before the hide.
        /// </summary>
        public void ErrorMessage_hide_email()
        {
            Log.Info("Sending event ErrorMessage hide_email");
            ContextMarshaller.MarshalAsync(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_email")));
        }

        public void ErrorMessage_hide_email_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorMessage hide_email");
                ContextMarshaller.Marshal(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_email")));
            }
            else
            {
                _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("hide_email"));
            }
        }
        /// <summary>
        /// "empty" goes to _errorMessage here and to _infoTooltips via InfoTooltips_empty. Each
        /// method reaches one component only.
        /// </summary>
        public void ErrorMessage_empty()
        {
            Log.Info("Sending event ErrorMessage empty");
            ContextMarshaller.MarshalAsync(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// The log text "ErrorMessage empty" is distinct from "InfoTooltips empty", which keeps the
        /// two apart in logs.
        /// </summary>
        public void ErrorMessage_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorMessage empty");
                ContextMarshaller.Marshal(Game, () => _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _errorMessage.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// The _errorUserName events name four cases: too_long, invalid_chars, offensive_name and
        /// enter_name. These methods only choose the event; nothing here inspects a user name or
        /// its length.
        /// </summary>
        public void ErrorUserName_too_long()
        {
            Log.Info("Sending event ErrorUserName too_long");
            ContextMarshaller.MarshalAsync(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("too_long")));
        }

        /// <summary>
        /// Routing rules match the other _Sync methods. Only the target _errorUserName and the
        /// literal "too_long" differ.
        /// </summary>
        public void ErrorUserName_too_long_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorUserName too_long");
                ContextMarshaller.Marshal(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("too_long")));
            }
            else
            {
                _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("too_long"));
            }
        }
        /// <summary>
        /// One event per call. Reporting two problems, for example invalid_chars and too_long,
        /// takes two separate calls.
        /// </summary>
        public void ErrorUserName_invalid_chars()
        {
            Log.Info("Sending event ErrorUserName invalid_chars");
            ContextMarshaller.MarshalAsync(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("invalid_chars")));
        }

        public void ErrorUserName_invalid_chars_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorUserName invalid_chars");
                ContextMarshaller.Marshal(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("invalid_chars")));
            }
            else
            {
                _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("invalid_chars"));
            }
        }
        /// <summary>
        /// The event string is fixed, so the component is told which case applies, never the
        /// offending text itself.
        /// </summary>
        public void ErrorUserName_offensive_name()
        {
            Log.Info("Sending event ErrorUserName offensive_name");
            ContextMarshaller.MarshalAsync(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("offensive_name")));
        }

        public void ErrorUserName_offensive_name_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorUserName offensive_name");
                ContextMarshaller.Marshal(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("offensive_name")));
            }
            else
            {
                _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("offensive_name"));
            }
        }
        /// <summary>
        /// "enter_name" is sent to _errorUserName only. ErrorMessage_show_user_name targets a
        /// different field.
        /// </summary>
        public void ErrorUserName_enter_name()
        {
            Log.Info("Sending event ErrorUserName enter_name");
            ContextMarshaller.MarshalAsync(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("enter_name")));
        }

        /// <summary>
        /// When marshal is false, the caller's own thread performs the send, and no "ErrorUserName
        /// enter_name" entry is logged.
        /// </summary>
        public void ErrorUserName_enter_name_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorUserName enter_name");
                ContextMarshaller.Marshal(Game, () => _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("enter_name")));
            }
            else
            {
                _errorUserName.StateMachine.SendEvent(new ParamEvent<string>("enter_name"));
            }
        }
        /// <summary>
        /// _errorEmail has two events here, email_repeat and correct_email. Neither method checks
        /// an address; it only signals which state to enter.
        /// </summary>
        public void ErrorEmail_email_repeat()
        {
            Log.Info("Sending event ErrorEmail email_repeat");
            ContextMarshaller.MarshalAsync(Game, () => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("email_repeat")));
        }

        /// <summary>
        /// The same event can be sent repeatedly. Each call builds and delivers a new ParamEvent
        /// with no deduplication in this class.
        /// </summary>
        public void ErrorEmail_email_repeat_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorEmail email_repeat");
                ContextMarshaller.Marshal(Game, () => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("email_repeat")));
            }
            else
            {
                _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("email_repeat"));
            }
        }
        /// <summary>
        /// correct_email is a separate literal, not a reset of email_repeat. Switching between them
        /// needs one call per event.
        /// </summary>
        public void ErrorEmail_correct_email()
        {
            Log.Info("Sending event ErrorEmail correct_email");
            ContextMarshaller.MarshalAsync(Game, () => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("correct_email")));
        }

        /// <summary>
        /// The default routing via Marshal applies unless the caller passes false explicitly.
        /// </summary>
        public void ErrorEmail_correct_email_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ErrorEmail correct_email");
                ContextMarshaller.Marshal(Game, () => _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("correct_email")));
            }
            else
            {
                _errorEmail.StateMachine.SendEvent(new ParamEvent<string>("correct_email"));
            }
        }
        /// <summary>
        /// The previous and next buttons each take "up" and "dis". Each call reaches one button
        /// only, so setting both takes two calls, for example PrevBtn_dis plus NextBtn_up.
        /// </summary>
        public void PrevBtn_up()
        {
            Log.Info("Sending event PrevBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// The direct branch delivers "up" to _prevBtn before returning. The marshaled branches
        /// leave the moment of delivery to ContextMarshaller.
        /// </summary>
        public void PrevBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PrevBtn up");
                ContextMarshaller.Marshal(Game, () => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// "dis" is spelled as shown. Only the exact literal "dis" is sent, never a longer form.
        /// </summary>
        public void PrevBtn_dis()
        {
            Log.Info("Sending event PrevBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// As elsewhere, the false branch does no logging, so silent state changes to _prevBtn are
        /// possible.
        /// </summary>
        public void PrevBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PrevBtn dis");
                ContextMarshaller.Marshal(Game, () => _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _prevBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// NextBtn_dis changes _nextBtn alone and leaves _prevBtn as it was.
        /// </summary>
        public void NextBtn_dis()
        {
            Log.Info("Sending event NextBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Example: NextBtn_dis_Sync() logs "NextBtn dis" and passes the send to Marshal;
        /// NextBtn_dis_Sync(false) sends "dis" directly without the log line.
        /// </summary>
        public void NextBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextBtn dis");
                ContextMarshaller.Marshal(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Mirrors PrevBtn_up; only the field read by the lambda differs.
        /// </summary>
        public void NextBtn_up()
        {
            Log.Info("Sending event NextBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void NextBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextBtn up");
                ContextMarshaller.Marshal(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// _columns_states takes single positions 1 to 6 and three compound events: position_0_1,
        /// position_2_3 and position_2_1. Each method sends exactly one literal.
        /// </summary>
        public void columns_states_position_1()
        {
            Log.Info("Sending event columns_states position_1");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1")));
        }

        /// <summary>
        /// The event name equals the method name minus the "columns_states_" prefix and any _Sync
        /// suffix, for example "position_1" here.
        /// </summary>
        public void columns_states_position_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_1");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1"));
            }
        }
        /// <summary>
        /// position_2 is its own event and is unrelated, in this code, to position_2_3 or
        /// position_2_1.
        /// </summary>
        public void columns_states_position_2()
        {
            Log.Info("Sending event columns_states position_2");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2")));
        }

        public void columns_states_position_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_2");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2"));
            }
        }
        /// <summary>
        /// Sending position_3 after position_2 is two independent hand-offs. This class adds no
        /// ordering or state between them.
        /// </summary>
        public void columns_states_position_3()
        {
            Log.Info("Sending event columns_states position_3");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3")));
        }

        public void columns_states_position_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_3");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3"));
            }
        }
        /// <summary>
        /// Like every method here, the send reaches only _columns_states; no other component is
        /// touched.
        /// </summary>
        public void columns_states_position_4()
        {
            Log.Info("Sending event columns_states position_4");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4")));
        }

        public void columns_states_position_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_4");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4"));
            }
        }
        /// <summary>
        /// position_5 is sent as the plain literal, with no index arithmetic; the number comes only
        /// from the string.
        /// </summary>
        public void columns_states_position_5()
        {
            Log.Info("Sending event columns_states position_5");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5")));
        }

        public void columns_states_position_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_5");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5"));
            }
        }
        /// <summary>
        /// Compound event: this sends the single string "position_0_1", not "position_0" followed
        /// by "position_1". No separate position_0 sender exists in this class.
        /// </summary>
        public void columns_states_position_0_1()
        {
            Log.Info("Sending event columns_states position_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0_1")));
        }

        public void columns_states_position_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_0_1");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0_1")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0_1"));
            }
        }
        /// <summary>
        /// position_6 is the highest single position sent here. Values above it would need a new
        /// method with a new literal.
        /// </summary>
        public void columns_states_position_6()
        {
            Log.Info("Sending event columns_states position_6");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6")));
        }

        public void columns_states_position_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_6");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6"));
            }
        }
        /// <summary>
        /// Sends the one literal "position_2_3". Its order of digits differs from position_2_1, so
        /// the two are distinct events.
        /// </summary>
        public void columns_states_position_2_3()
        {
            Log.Info("Sending event columns_states position_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_3")));
        }

        /// <summary>
        /// The false branch sends "position_2_3" at once, without logging, so it is the path for
        /// callers that need the send done before the call returns.
        /// </summary>
        public void columns_states_position_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_2_3");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_3")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_3"));
            }
        }
        /// <summary>
        /// "position_2_1" reverses the digit order of position_2_3. As strings they never match, so
        /// each reaches the state machine as a separate event name.
        /// </summary>
        public void columns_states_position_2_1()
        {
            Log.Info("Sending event columns_states position_2_1");
            ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_1")));
        }

        /// <summary>
        /// The same routing as every _Sync method: log plus Marshal by default, or a direct send
        /// and no log when marshal is false.
        /// </summary>
        public void columns_states_position_2_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event columns_states position_2_1");
                ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_1")));
            }
            else
            {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_2_1"));
            }
        }
    }
}
