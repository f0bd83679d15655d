/*
 * Passes UI state changes from callers to the child nodes of a contest panel view, and passes
 * button clicks back out to subscribers. Each public state method names one child node and one
 * event string, wraps the string in a Pulse ParamEvent<string> and sends it to that node's
 * StateMachine. The send is queued through ContextMarshaller.MarshalAsync, routed through
 * ContextMarshaller.Marshal, or run directly on the caller's thread. In the other direction, the
 * protected virtual On...Clicked handlers log each click and re-raise a matching public event.
 * Dispose detaches those handlers from the buttons' Clicked events before the base Node is
 * disposed.
 */
using System.Numerics;

namespace Solrivex.BaseViews.Panels.Contests {
    /// <summary>
    /// Events, properties, methods supported by this template.
    /// </summary>
    public partial class PanelsContestsContestsViewBase : Pulse.Scene.Node {

        /// <summary>
        /// Removes each On...Clicked handler from its button's Clicked event, then lets
        /// Pulse.Scene.Node finish disposal. Each button field is checked for null first, so a view
        /// whose button fields were never set can still be disposed without a
        /// NullReferenceException. Detaching matters because each button's event holds a delegate
        /// bound to this instance. If that delegate stayed attached, a later click would still run
        /// a handler on the disposed view, and the button would keep the view reachable. The Trace
        /// line is written before any teardown starts.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // The ten removals are independent of one another, so their order does not matter.
            // Removing a handler that was never added leaves the event unchanged rather than
            // throwing.
            if (_buyBoosterBtn_2 != null)_buyBoosterBtn_2.Clicked -=OnBuyBoosterBtn_2Clicked;
            if (_buyBoosterBtn_1 != null)_buyBoosterBtn_1.Clicked -=OnBuyBoosterBtn_1Clicked;
            if (_buyBoosterBtn_0 != null)_buyBoosterBtn_0.Clicked -=OnBuyBoosterBtn_0Clicked;
            if (_infoPopupsCloseBtn != null)_infoPopupsCloseBtn.Clicked -=OnInfoPopupsCloseBtnClicked;
            if (_cancelBtn != null)_cancelBtn.Clicked -=OnCancelBtnClicked;
            if (_acceptBtn != null)_acceptBtn.Clicked -=OnAcceptBtnClicked;
            if (_boosterBtn != null)_boosterBtn.Clicked -=OnBoosterBtnClicked;
            if (_tutorialBoosterTopCloseBtn != null)_tutorialBoosterTopCloseBtn.Clicked -=OnTutorialBoosterTopCloseBtnClicked;
            if (_contestFeatureTutorialCloseBtn != null)_contestFeatureTutorialCloseBtn.Clicked -=OnContestFeatureTutorialCloseBtnClicked;
            if (_minimizeBtn != null)_minimizeBtn.Clicked -=OnminimizeBtnClicked;
            // Called last, so every handler above is already detached when the base class disposes
            // the node. The disposing flag is passed through unchanged.
            base.Dispose(disposing);
        }

        /// <summary>
        /// A single logger shared by every instance, because the field is static. It is obtained
        /// from the MetroLog default log manager before the class is first used, and its name is
        /// fixed, so all Trace and Info lines below carry that name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PanelsContestsContestsViewBase");

        /// <summary>
        /// Sync variant for the "player" event on _player_1PlaceIndicatorStates. With marshal left
        /// at its default of true, an Info line is logged and the send goes through
        /// ContextMarshaller.Marshal with this.Game. With marshal false, SendEvent runs straight
        /// away on the calling thread and nothing is logged.
        /// </summary>
        public void player_1PlaceIndicatorStates_player_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates player");
                // The lambda reads _player_1PlaceIndicatorStates only when it runs, so the field
                // has to be non-null at that moment, not merely when this method was entered.
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("player")));
            } else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("player"));
            }
        }
        /// <summary>
        /// Asynchronous form shared by every non-Sync method in this file. The Info line is written
        /// immediately, then a lambda that sends "first_maximized" is handed to
        /// ContextMarshaller.MarshalAsync with this.Game. The method is void and keeps nothing
        /// MarshalAsync may return, so a caller cannot wait for delivery through it.
        /// </summary>
        public void player_1PlaceIndicatorStates_first_maximized() {
            Log.Info("Sending event player_1PlaceIndicatorStates first_maximized");
            // A fresh ParamEvent is built inside the lambda, so two calls in a row produce two
            // separate sends rather than one merged event.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_maximized")));
        }
        /// <summary>
        /// Same event as the method above, but sent through Marshal instead of MarshalAsync, or
        /// directly when marshal is false. Only the marshalled path writes the log line.
        /// </summary>
        public void player_1PlaceIndicatorStates_first_maximized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates first_maximized");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_maximized")));
            } else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_maximized"));
            }
        }
        /// <summary>
        /// Sends "third_maximized". The name is a plain literal that is repeated in the log text
        /// and the send. Renaming it means editing five occurrences across this pair: two log lines
        /// and three event literals.
        /// </summary>
        public void player_1PlaceIndicatorStates_third_maximized() {
            Log.Info("Sending event player_1PlaceIndicatorStates third_maximized");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximized")));
        }
        /// <summary>
        /// With marshal true, the event goes through Marshal. With marshal false, it is sent
        /// immediately and without logging. The caller then takes on whatever context handling
        /// Marshal would otherwise do.
        /// </summary>
        public void player_1PlaceIndicatorStates_third_maximized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates third_maximized");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximized")));
            } else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximized"));
            }
        }
        /// <summary>
        /// Sends "third_minimized" to the same place indicator node. This is the asynchronous form,
        /// so control returns before the event is necessarily delivered.
        /// </summary>
        public void player_1PlaceIndicatorStates_third_minimized() {
            Log.Info("Sending event player_1PlaceIndicatorStates third_minimized");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimized")));
        }
        /// <summary>
        /// The Sync counterpart of third_minimized. Its default argument makes a bare call marshal,
        /// so skipping the marshaller needs an explicit false.
        /// </summary>
        public void player_1PlaceIndicatorStates_third_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates third_minimized");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimized")));
            } else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimized"));
            }
        }
        /// <summary>
        /// Sends "player_minimized" asynchronously. The log line records the request, not the
        /// delivery.
        /// </summary>
        public void player_1PlaceIndicatorStates_player_minimized() {
            Log.Info("Sending event player_1PlaceIndicatorStates player_minimized");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("player_minimized")));
        }
        /// <summary>
        /// With marshal true, the log line is written before Marshal is called. With marshal false,
        /// the direct SendEvent branch writes no log, so such sends leave no trace in this logger.
        /// </summary>
        public void player_1PlaceIndicatorStates_player_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates player_minimized");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("player_minimized")));
            } else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("player_minimized"));
            }
        }
        /// <summary>
        /// Sends "second_maximized" asynchronously to _player_1PlaceIndicatorStates.
        /// </summary>
        public void player_1PlaceIndicatorStates_second_maximized() {
            Log.Info("Sending event player_1PlaceIndicatorStates second_maximized");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second_maximized")));
        }
        /// <summary>
        /// Sync form of second_maximized. Both branches build an identical ParamEvent and differ
        /// only in how SendEvent is reached.
        /// </summary>
        public void player_1PlaceIndicatorStates_second_maximized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates second_maximized");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second_maximized")));
            } else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second_maximized"));
            }
        }
        /// <summary>
        /// Sends "hide" to the place indicator node. _minimizeBtn and _panelBottom below also use
        /// an event called "hide", but each is sent to its own node's StateMachine.
        /// </summary>
        public void player_1PlaceIndicatorStates_hide() {
            Log.Info("Sending event player_1PlaceIndicatorStates hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form of the place indicator "hide" event. With marshal false, it runs SendEvent on
        /// the current thread.
        /// </summary>
        public void player_1PlaceIndicatorStates_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            } else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Targets a different child node, _player_1textStates, with the same delivery choices.
        /// This one sends "no_top" through MarshalAsync.
        /// </summary>
        public void player_1textStates_no_top() {
            Log.Info("Sending event player_1textStates no_top");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_top")));
        }
        /// <summary>
        /// Sync form of "no_top". The marshal flag picks between Marshal with this.Game and an
        /// unlogged direct SendEvent.
        /// </summary>
        public void player_1textStates_no_top_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1textStates no_top");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_top")));
            } else {
                _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_top"));
            }
        }
        /// <summary>
        /// Sends "no_percent" to _player_1textStates asynchronously.
        /// </summary>
        public void player_1textStates_no_percent() {
            Log.Info("Sending event player_1textStates no_percent");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_percent")));
        }
        /// <summary>
        /// Sync form of "no_percent". As with every Sync method here, a bare call defaults to
        /// marshal true.
        /// </summary>
        public void player_1textStates_no_percent_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1textStates no_percent");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_percent")));
            } else {
                _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_percent"));
            }
        }
        /// <summary>
        /// Sends "default_multiplier" to _player_1textStates asynchronously. The method takes no
        /// value, so only the state name is passed and no multiplier travels with it.
        /// </summary>
        public void player_1textStates_default_multiplier() {
            Log.Info("Sending event player_1textStates default_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_multiplier")));
        }
        /// <summary>
        /// Sync form of "default_multiplier". The lambda captures this, so the field is read again
        /// when Marshal runs it.
        /// </summary>
        public void player_1textStates_default_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1textStates default_multiplier");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_multiplier")));
            } else {
                _player_1textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_multiplier"));
            }
        }

        /// <summary>
        /// Targets _prizePoolPanel. "minimized_static" and the "minimized" event below are separate
        /// literals, so each reaches the state machine under its own name.
        /// </summary>
        public void prizePoolPanel_minimized_static() {
            Log.Info("Sending event prizePoolPanel minimized_static");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimized_static")));
        }
        /// <summary>
        /// Sync form of "minimized_static". With marshal false, no log line is written.
        /// </summary>
        public void prizePoolPanel_minimized_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPanel minimized_static");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimized_static")));
            } else {
                _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimized_static"));
            }
        }
        /// <summary>
        /// Sends "minimized" to _prizePoolPanel through MarshalAsync.
        /// </summary>
        public void prizePoolPanel_minimized() {
            Log.Info("Sending event prizePoolPanel minimized");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimized")));
        }
        /// <summary>
        /// Sync form of "minimized". Marshal receives this.Game, the same context the asynchronous
        /// form uses.
        /// </summary>
        public void prizePoolPanel_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPanel minimized");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimized")));
            } else {
                _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimized"));
            }
        }
        /// <summary>
        /// Sends "maximized" to _prizePoolPanel asynchronously.
        /// </summary>
        public void prizePoolPanel_maximized() {
            Log.Info("Sending event prizePoolPanel maximized");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximized")));
        }
        /// <summary>
        /// Sync form of "maximized". The direct branch bypasses ContextMarshaller entirely.
        /// </summary>
        public void prizePoolPanel_maximized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPanel maximized");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximized")));
            } else {
                _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximized"));
            }
        }
        /// <summary>
        /// Sends "regular" to _prizePoolPanel asynchronously.
        /// </summary>
        public void prizePoolPanel_regular() {
            Log.Info("Sending event prizePoolPanel regular");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }
        /// <summary>
        /// Sync form of "regular". The flag selects between marshalled, logged delivery and direct,
        /// unlogged delivery.
        /// </summary>
        public void prizePoolPanel_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPanel regular");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            } else {
                _prizePoolPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Targets _prizePoolPaneltimerColors with five fixed colour events: green, red, yellow,
        /// grey and white. No method takes a colour argument, so adding a colour means adding
        /// another pair of methods.
        /// </summary>
        public void prizePoolPaneltimerColors_green() {
            Log.Info("Sending event prizePoolPaneltimerColors green");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("green")));
        }
        /// <summary>
        /// Sync form of "green". Apart from the literal, it is identical to the other four colour
        /// Sync methods.
        /// </summary>
        public void prizePoolPaneltimerColors_green_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPaneltimerColors green");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("green")));
            } else {
                _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("green"));
            }
        }
        /// <summary>
        /// Sends "red" to the timer colour node asynchronously.
        /// </summary>
        public void prizePoolPaneltimerColors_red() {
            Log.Info("Sending event prizePoolPaneltimerColors red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("red")));
        }
        /// <summary>
        /// Sync form of "red". Marshal is used unless false is passed explicitly.
        /// </summary>
        public void prizePoolPaneltimerColors_red_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPaneltimerColors red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("red")));
            } else {
                _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("red"));
            }
        }
        /// <summary>
        /// Sends "yellow" to the timer colour node asynchronously.
        /// </summary>
        public void prizePoolPaneltimerColors_yellow() {
            Log.Info("Sending event prizePoolPaneltimerColors yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("yellow")));
        }
        /// <summary>
        /// Sync form of "yellow". The lambda reads _prizePoolPaneltimerColors when it runs, not
        /// when the method is called.
        /// </summary>
        public void prizePoolPaneltimerColors_yellow_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPaneltimerColors yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("yellow")));
            } else {
                _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("yellow"));
            }
        }
        /// <summary>
        /// Sends "grey" to the timer colour node asynchronously.
        /// </summary>
        public void prizePoolPaneltimerColors_grey() {
            Log.Info("Sending event prizePoolPaneltimerColors grey");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grey")));
        }
        /// <summary>
        /// Sync form of "grey". Only the marshalled branch is logged.
        /// </summary>
        public void prizePoolPaneltimerColors_grey_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPaneltimerColors grey");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grey")));
            } else {
                _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grey"));
            }
        }
        /// <summary>
        /// Sends "white" to the timer colour node asynchronously.
        /// </summary>
        public void prizePoolPaneltimerColors_white() {
            Log.Info("Sending event prizePoolPaneltimerColors white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("white")));
        }
        /// <summary>
        /// Sync form of "white", the last of the five colour events.
        /// </summary>
        public void prizePoolPaneltimerColors_white_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event prizePoolPaneltimerColors white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("white")));
            } else {
                _prizePoolPaneltimerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("white"));
            }
        }


        /// <summary>
        /// Targets _minimizeBtn, the same button whose Clicked event Dispose detaches from
        /// OnminimizeBtnClicked. These methods drive its state machine and leave its click wiring
        /// unchanged.
        /// </summary>
        public void minimizeBtn_hide() {
            Log.Info("Sending event minimizeBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form of the minimize button's "hide" event. Marshal runs unless false is passed.
        /// </summary>
        public void minimizeBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event minimizeBtn hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            } else {
                _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends "upMinimize" to _minimizeBtn asynchronously. This literal is distinct from "up"
        /// below, so each is delivered under its own name.
        /// </summary>
        public void minimizeBtn_upMinimize() {
            Log.Info("Sending event minimizeBtn upMinimize");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upMinimize")));
        }
        /// <summary>
        /// Sync form of "upMinimize". The direct branch sends without logging.
        /// </summary>
        public void minimizeBtn_upMinimize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event minimizeBtn upMinimize");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upMinimize")));
            } else {
                _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upMinimize"));
            }
        }
        /// <summary>
        /// Sends "up" to _minimizeBtn asynchronously.
        /// </summary>
        public void minimizeBtn_up() {
            Log.Info("Sending event minimizeBtn up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        /// <summary>
        /// Sync form of "up". It uses the same three-way delivery choice as every other Sync
        /// method.
        /// </summary>
        public void minimizeBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event minimizeBtn up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            } else {
                _minimizeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Targets _panelBottom with a show/hide pair. This one sends "show" through MarshalAsync.
        /// </summary>
        public void panelBottom_show() {
            Log.Info("Sending event panelBottom show");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _panelBottom.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        /// <summary>
        /// Sync form of "show". With marshal false, the event reaches _panelBottom's state machine
        /// at once on the calling thread.
        /// </summary>
        public void panelBottom_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event panelBottom show");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _panelBottom.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            } else {
                _panelBottom.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Sends "hide" to _panelBottom asynchronously.
        /// </summary>
        public void panelBottom_hide() {
            Log.Info("Sending event panelBottom hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _panelBottom.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form of the _panelBottom "hide" event, the last state method before the click
        /// handlers.
        /// </summary>
        public void panelBottom_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event panelBottom hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _panelBottom.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            } else {
                _panelBottom.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Runs when buy-booster button 2 is clicked, while attached to its Clicked event. It logs,
        /// then raises the public BuyBoosterBtn_2Clicked event if anyone has subscribed; otherwise
        /// the click ends at the log line. Because it is protected virtual, a subclass can override
        /// it, and an override that skips base stops the public event from firing.
        /// </summary>
        protected virtual void OnBuyBoosterBtn_2Clicked() {
            Log.Info("BuyBoosterBtn_2Clicked");
            // The null check is what makes a click with no subscribers harmless. Invoking a null
            // delegate would throw NullReferenceException.
            if (BuyBoosterBtn_2Clicked != null) BuyBoosterBtn_2Clicked();
        }
        /// <summary>
        /// Same shape for buy-booster button 1. The three buy-booster handlers differ only in the
        /// event they raise.
        /// </summary>
        protected virtual void OnBuyBoosterBtn_1Clicked() {
            Log.Info("BuyBoosterBtn_1Clicked");
            if (BuyBoosterBtn_1Clicked != null) BuyBoosterBtn_1Clicked();
        }
        /// <summary>
        /// Handler for buy-booster button 0, which re-raises BuyBoosterBtn_0Clicked.
        /// </summary>
        protected virtual void OnBuyBoosterBtn_0Clicked() {
            Log.Info("BuyBoosterBtn_0Clicked");
            if (BuyBoosterBtn_0Clicked != null) BuyBoosterBtn_0Clicked();
        }
        /// <summary>
        /// Re-raises InfoPopupsCloseBtnClicked after logging.
        /// </summary>
        protected virtual void OnInfoPopupsCloseBtnClicked() {
            Log.Info("InfoPopupsCloseBtnClicked");
            if (InfoPopupsCloseBtnClicked != null) InfoPopupsCloseBtnClicked();
        }
        /// <summary>
        /// Re-raises CancelBtnClicked. The handler itself changes no state; any reaction belongs to
        /// subscribers or overrides.
        /// </summary>
        protected virtual void OnCancelBtnClicked() {
            Log.Info("CancelBtnClicked");
            if (CancelBtnClicked != null) CancelBtnClicked();
        }
        /// <summary>
        /// Re-raises AcceptBtnClicked. Like the others, it runs on whatever thread the button
        /// raises Clicked from.
        /// </summary>
        protected virtual void OnAcceptBtnClicked() {
            Log.Info("AcceptBtnClicked");
            if (AcceptBtnClicked != null) AcceptBtnClicked();
        }
        /// <summary>
        /// Re-raises BoosterBtnClicked.
        /// </summary>
        protected virtual void OnBoosterBtnClicked() {
            Log.Info("BoosterBtnClicked");
            if (BoosterBtnClicked != null) BoosterBtnClicked();
        }
        /// <summary>
        /// Re-raises TutorialBoosterTopCloseBtnClicked.
        /// </summary>
        protected virtual void OnTutorialBoosterTopCloseBtnClicked() {
            Log.Info("TutorialBoosterTopCloseBtnClicked");
            if (TutorialBoosterTopCloseBtnClicked != null) TutorialBoosterTopCloseBtnClicked();
        }
        /// <summary>
        /// Re-raises ContestFeatureTutorialCloseBtnClicked.
        /// </summary>
        protected virtual void OnContestFeatureTutorialCloseBtnClicked() {
            Log.Info("ContestFeatureTutorialCloseBtnClicked");
            if (ContestFeatureTutorialCloseBtnClicked != null) ContestFeatureTutorialCloseBtnClicked();
        }
        /// <summary>
        /// Re-raises minimizeBtnClicked. This is the handler Dispose removes from
        /// _minimizeBtn.Clicked, and its lower-case name must match that removal exactly.
        /// </summary>
        protected virtual void OnminimizeBtnClicked() {
            Log.Info("minimizeBtnClicked");
            if (minimizeBtnClicked != null) minimizeBtnClicked();
        }
    }
}
