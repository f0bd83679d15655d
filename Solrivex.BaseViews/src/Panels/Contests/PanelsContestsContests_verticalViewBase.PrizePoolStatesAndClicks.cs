/*
 * Drives a prefab view by sending named string events to the state machines of six fields and by
 * turning button clicks into events that other code can subscribe to. Most events come as a pair
 * of methods. The plain method hands the send to ContextMarshaller.MarshalAsync with Game. The
 * Sync method uses its marshal flag to choose between ContextMarshaller.Marshal and a direct call
 * on the current thread. The On...Clicked methods log each click and then raise the matching event
 * if it has subscribers. Dispose detaches those methods from the buttons' Clicked events before
 * the base disposal runs.
 */
namespace Solrivex.BaseViews.Panels.Contests {
  using Pulse;
  using Pulse.Components;
  using Pulse.Content;
  using Pulse.Events;
  using Pulse.Graphics;
  using Pulse.Input;
  using Pulse.Scene;
  
    
      ///<summary>Structure node for a prefab.</summary> 
    public partial class PanelsContestsContests_verticalViewBase : Node {
      /// <summary>
      /// Because the field is static, all instances share one logger. It is fetched once from
      /// MetroLog's default log manager under the class name, and every Info and Trace line in this
      /// class goes through it.
      /// </summary>
      private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PanelsContestsContests_verticalViewBase", null);
      


      
      
      #region State Machine
      

      /// <summary>
      /// Among these methods, player_multiplier exists only in this Sync form. With marshal true
      /// (the default), the send is logged and routed through ContextMarshaller.Marshal with Game.
      /// With marshal false, it skips both the log line and the marshaller and calls SendEvent at
      /// once on the calling thread.
      /// </summary>
      public void player_1PlaceIndicatorStates_player_multiplier_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates player_multiplier");
        
        // The lambda reads _player_1PlaceIndicatorStates when it runs, not when it is built, so it
        // sees whatever the field holds at that moment. If the field is null then, the lambda
        // throws NullReferenceException inside the marshalled call.
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
            } else {
              
            // This is the same event string as in the marshalled branch. Both branches must keep
            // it identical, because the state machine receives only the string, and a mismatch
            // would send a different event depending on the flag.
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
            }
      }
      
      
      
      
      /// <summary>
      /// This form is fire-and-forget. The method returns void and ignores whatever MarshalAsync
      /// gives back, so the caller cannot tell from here when the state machine has handled
      /// "player".
      /// </summary>
      public void player_1PlaceIndicatorStates_player() {
        
      Log.Info("Sending event player_1PlaceIndicatorStates player");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
      }
      
      /// <summary>
      /// This method sends the same "player" event as the method above. Use it when the caller
      /// needs to choose the path, for example passing false to bypass ContextMarshaller entirely.
      /// </summary>
      public void player_1PlaceIndicatorStates_player_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates player");
        
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
            } else {
              
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
            }
      }
      
      
      
      
      /// <summary>
      /// first_maximized, second_maximized and third_maximized are three separate events on the
      /// same indicator machine. Each wrapper creates a fresh ParamEvent&lt;string&gt; per call, so
      /// no event object is shared between sends.
      /// </summary>
      public void player_1PlaceIndicatorStates_first_maximized() {
        
      Log.Info("Sending event player_1PlaceIndicatorStates first_maximized");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
      }
      
      /// <summary>
      /// Logging happens only on the marshalled path, so a call with marshal false leaves no
      /// "Sending event" line for first_maximized in the log.
      /// </summary>
      public void player_1PlaceIndicatorStates_first_maximized_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates first_maximized");
        
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
            } else {
              
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
            }
      }
      
      
      
      
      /// <summary>
      /// The log text repeats both the field name and the event name, so each log line can be
      /// traced to the exact wrapper that sent it.
      /// </summary>
      public void player_1PlaceIndicatorStates_third_maximized() {
        
      Log.Info("Sending event player_1PlaceIndicatorStates third_maximized");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
      }
      
      public void player_1PlaceIndicatorStates_third_maximized_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates third_maximized");
        
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
            } else {
              
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
            }
      }
      
      
      
      
      /// <summary>
      /// Each call makes its own MarshalAsync submission, so two quick calls produce two separate
      /// third_minimized sends rather than one merged event.
      /// </summary>
      public void player_1PlaceIndicatorStates_third_minimized() {
        
      Log.Info("Sending event player_1PlaceIndicatorStates third_minimized");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
      }
      
      public void player_1PlaceIndicatorStates_third_minimized_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates third_minimized");
        
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
            } else {
              
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
            }
      }
      
      
      
      
      /// <summary>
      /// player_minimized targets the same player_1PlaceIndicatorStates machine as player and
      /// player_multiplier. The wrapper does not check the machine's current state, so sending this
      /// event while already minimized is left to the state machine to handle.
      /// </summary>
      public void player_1PlaceIndicatorStates_player_minimized() {
        
      Log.Info("Sending event player_1PlaceIndicatorStates player_minimized");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
      }
      
      public void player_1PlaceIndicatorStates_player_minimized_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates player_minimized");
        
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
            } else {
              
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
            }
      }
      
      
      
      
      /// <summary>
      /// The first, second and third maximized wrappers differ only in the string passed to
      /// ParamEvent. Adding another place means copying this pair and putting the new string in all
      /// three send sites.
      /// </summary>
      public void player_1PlaceIndicatorStates_second_maximized() {
        
      Log.Info("Sending event player_1PlaceIndicatorStates second_maximized");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
      }
      
      public void player_1PlaceIndicatorStates_second_maximized_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates second_maximized");
        
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
            } else {
              
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
            }
      }
      
      
      
      
      /// <summary>
      /// This hide targets the indicator machine. panelBottom_hide and minimizeBtn_hide further
      /// down send the same "hide" string to different machines, so the method name, not the
      /// string, decides which node reacts.
      /// </summary>
      public void player_1PlaceIndicatorStates_hide() {
        
      Log.Info("Sending event player_1PlaceIndicatorStates hide");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      
      public void player_1PlaceIndicatorStates_hide_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1PlaceIndicatorStates hide");
        
        ContextMarshaller.Marshal(Game, () => this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
              
            this._player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
      }
      
      
      
      
      /// <summary>
      /// player_1textStates is a separate machine from the indicator one. Its events no_top,
      /// no_percent and default_multiplier go only to _player_1textStates and send nothing to
      /// _player_1PlaceIndicatorStates.
      /// </summary>
      public void player_1textStates_no_top() {
        
      Log.Info("Sending event player_1textStates no_top");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
      }
      
      /// <summary>
      /// With marshal false, no lambda is built and SendEvent runs inline, so any exception from
      /// the state machine reaches this caller directly.
      /// </summary>
      public void player_1textStates_no_top_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1textStates no_top");
        
        ContextMarshaller.Marshal(Game, () => this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
            } else {
              
            this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
            }
      }
      
      
      
      
      public void player_1textStates_no_percent() {
        
      Log.Info("Sending event player_1textStates no_percent");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
      }
      
      public void player_1textStates_no_percent_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1textStates no_percent");
        
        ContextMarshaller.Marshal(Game, () => this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
            } else {
              
            this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
            }
      }
      
      
      
      
      /// <summary>
      /// The wrapper sends only this one string and sends nothing to undo no_top or no_percent. Any
      /// combined effect comes from the state machine's own transitions.
      /// </summary>
      public void player_1textStates_default_multiplier() {
        
      Log.Info("Sending event player_1textStates default_multiplier");
        
        ContextMarshaller.MarshalAsync(Game, () => this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
      }
      
      public void player_1textStates_default_multiplier_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event player_1textStates default_multiplier");
        
        ContextMarshaller.Marshal(Game, () => this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
            } else {
              
            this._player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
            }
      }
      
      
      
      
      /// <summary>
      /// prizePoolPanel takes four layout events: minimized_static, minimized, maximized and
      /// regular. Calling two async wrappers back to back yields two MarshalAsync submissions in
      /// call order. Whether they also run in that order depends on ContextMarshaller.
      /// </summary>
      public void prizePoolPanel_minimized_static() {
        
      Log.Info("Sending event prizePoolPanel minimized_static");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized_static")));
      }
      
      /// <summary>
      /// With marshal true, this routes through ContextMarshaller.Marshal rather than MarshalAsync.
      /// Apart from the optional direct path, that is the only difference from
      /// prizePoolPanel_minimized_static.
      /// </summary>
      public void prizePoolPanel_minimized_static_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPanel minimized_static");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized_static")));
            } else {
              
            this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized_static"));
            }
      }
      
      
      
      
      public void prizePoolPanel_minimized() {
        
      Log.Info("Sending event prizePoolPanel minimized");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized")));
      }
      
      public void prizePoolPanel_minimized_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPanel minimized");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized")));
            } else {
              
            this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized"));
            }
      }
      
      
      
      
      /// <summary>
      /// maximized goes to the same _prizePoolPanel as minimized. The wrapper keeps no record of
      /// which event was sent last, so the panel's current layout lives only in its state machine.
      /// </summary>
      public void prizePoolPanel_maximized() {
        
      Log.Info("Sending event prizePoolPanel maximized");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("maximized")));
      }
      
      public void prizePoolPanel_maximized_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPanel maximized");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("maximized")));
            } else {
              
            this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("maximized"));
            }
      }
      
      
      
      
      /// <summary>
      /// regular is the fourth prizePoolPanel event. Like the rest, it carries no payload beyond
      /// its name.
      /// </summary>
      public void prizePoolPanel_regular() {
        
      Log.Info("Sending event prizePoolPanel regular");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("regular")));
      }
      
      public void prizePoolPanel_regular_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPanel regular");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            } else {
              
            this._prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
      }
      
      
      
      
      /// <summary>
      /// prizePoolPaneltimerColors is a separate machine from _prizePoolPanel. Sending green, red,
      /// yellow, grey or white never reaches the panel's layout machine, and the layout events
      /// never reach the color machine.
      /// </summary>
      public void prizePoolPaneltimerColors_green() {
        
      Log.Info("Sending event prizePoolPaneltimerColors green");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
      }
      
      public void prizePoolPaneltimerColors_green_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPaneltimerColors green");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
            } else {
              
            this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
      }
      
      
      
      
      public void prizePoolPaneltimerColors_red() {
        
      Log.Info("Sending event prizePoolPaneltimerColors red");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
      }
      
      /// <summary>
      /// With marshal true, the log line is written before Marshal is called, so it appears even if
      /// the marshalled send later throws.
      /// </summary>
      public void prizePoolPaneltimerColors_red_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPaneltimerColors red");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
            } else {
              
            this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
      }
      
      
      
      
      public void prizePoolPaneltimerColors_yellow() {
        
      Log.Info("Sending event prizePoolPaneltimerColors yellow");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
      }
      
      public void prizePoolPaneltimerColors_yellow_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPaneltimerColors yellow");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
            } else {
              
            this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
            }
      }
      
      
      
      
      /// <summary>
      /// The wrapper does not check that "grey" is an event the machine knows. The spelling here
      /// must match the state machine's event names exactly.
      /// </summary>
      public void prizePoolPaneltimerColors_grey() {
        
      Log.Info("Sending event prizePoolPaneltimerColors grey");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey")));
      }
      
      public void prizePoolPaneltimerColors_grey_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPaneltimerColors grey");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey")));
            } else {
              
            this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));
            }
      }
      
      
      
      
      public void prizePoolPaneltimerColors_white() {
        
      Log.Info("Sending event prizePoolPaneltimerColors white");
        
        ContextMarshaller.MarshalAsync(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
      }
      
      public void prizePoolPaneltimerColors_white_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event prizePoolPaneltimerColors white");
        
        ContextMarshaller.Marshal(Game, () => this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
            } else {
              
            this._prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
            }
      }
      
      
      
      
      /// <summary>
      /// _minimizeBtn is also the field whose Clicked event Dispose detaches, so the same button is
      /// a state-machine target here and a click source for OnminimizeBtnClicked. These wrappers
      /// omit "this.", which changes nothing because the field is read through this either way.
      /// </summary>
      public void minimizeBtn_hide() {
        
      Log.Info("Sending event minimizeBtn hide");
        
        ContextMarshaller.MarshalAsync(Game, () => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      
      public void minimizeBtn_hide_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event minimizeBtn hide");
        
        ContextMarshaller.Marshal(Game, () => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
              
            _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
      }
      
      
      
      
      /// <summary>
      /// upMinimize and up are distinct event strings on the button's machine. Each wrapper passes
      /// its string exactly as written.
      /// </summary>
      public void minimizeBtn_upMinimize() {
        
      Log.Info("Sending event minimizeBtn upMinimize");
        
        ContextMarshaller.MarshalAsync(Game, () => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("upMinimize")));
      }
      
      public void minimizeBtn_upMinimize_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event minimizeBtn upMinimize");
        
        ContextMarshaller.Marshal(Game, () => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("upMinimize")));
            } else {
              
            _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("upMinimize"));
            }
      }
      
      
      
      
      public void minimizeBtn_up() {
        
      Log.Info("Sending event minimizeBtn up");
        
        ContextMarshaller.MarshalAsync(Game, () => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      
      /// <summary>
      /// If _minimizeBtn is null, the direct branch throws NullReferenceException here at once. The
      /// marshalled branch throws only when its lambda runs.
      /// </summary>
      public void minimizeBtn_up_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event minimizeBtn up");
        
        ContextMarshaller.Marshal(Game, () => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              
            _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
      }
      
      
      
      
      /// <summary>
      /// panelBottom takes show and hide, an on/off pair. Sending show twice simply sends the event
      /// twice, because nothing here tracks whether the panel is visible.
      /// </summary>
      public void panelBottom_show() {
        
      Log.Info("Sending event panelBottom show");
        
        ContextMarshaller.MarshalAsync(Game, () => this._panelBottom.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      
      public void panelBottom_show_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event panelBottom show");
        
        ContextMarshaller.Marshal(Game, () => this._panelBottom.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
              
            this._panelBottom.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
      }
      
      
      
      
      public void panelBottom_hide() {
        
      Log.Info("Sending event panelBottom hide");
        
        ContextMarshaller.MarshalAsync(Game, () => this._panelBottom.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      
      /// <summary>
      /// This has the same two paths as every Sync wrapper. Only the marshalled one writes the
      /// "Sending event panelBottom hide" log line.
      /// </summary>
      public void panelBottom_hide_Sync(bool marshal=true) {
        
            if (marshal) {
                
            Log.Info("Sending event panelBottom hide");
        
        ContextMarshaller.Marshal(Game, () => this._panelBottom.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
              
            this._panelBottom.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
      }
      
      
      
      
      #endregion
      
      #region Event Handlers
      
      
      
      
      /// <summary>
      /// Each On...Clicked method logs the click and then raises the matching event. Copying the
      /// delegate into a local first means that an unsubscribe on another thread between the null
      /// check and the call cannot leave a null delegate to invoke.
      /// </summary>
      protected virtual void OnBuyBoosterBtn_2Clicked() {
        
      Log.Info("BuyBoosterBtn_2Clicked");
        
        var handler = BuyBoosterBtn_2Clicked;
        // With no subscribers, the click is only logged. With several subscribers, they run in
        // subscription order as multicast delegates do, and an exception in one stops the ones
        // after it.
        if (handler != null) handler();
      }
      
      /// <summary>
      /// Being protected virtual lets a subclass replace or extend the reaction to this click. An
      /// override that does not call the base method also skips the log line and the
      /// BuyBoosterBtn_1Clicked event.
      /// </summary>
      protected virtual void OnBuyBoosterBtn_1Clicked() {
        
      Log.Info("BuyBoosterBtn_1Clicked");
        
        var handler = BuyBoosterBtn_1Clicked;
        if (handler != null) handler();
      }
      
      protected virtual void OnBuyBoosterBtn_0Clicked() {
        
      Log.Info("BuyBoosterBtn_0Clicked");
        
        var handler = BuyBoosterBtn_0Clicked;
        if (handler != null) handler();
      }
      
      protected virtual void OnInfoPopupsCloseBtnClicked() {
        
      Log.Info("InfoPopupsCloseBtnClicked");
        
        var handler = InfoPopupsCloseBtnClicked;
        if (handler != null) handler();
      }
      
      protected virtual void OnCancelBtnClicked() {
        
      Log.Info("CancelBtnClicked");
        
        var handler = CancelBtnClicked;
        if (handler != null) handler();
      }
      
      /// <summary>
      /// The event takes no arguments, so subscribers learn only that accept was clicked, not which
      /// button instance sent it or in what state.
      /// </summary>
      protected virtual void OnAcceptBtnClicked() {
        
      Log.Info("AcceptBtnClicked");
        
        var handler = AcceptBtnClicked;
        if (handler != null) handler();
      }
      
      protected virtual void OnBoosterBtnClicked() {
        
      Log.Info("BoosterBtnClicked");
        
        var handler = BoosterBtnClicked;
        if (handler != null) handler();
      }
      
      protected virtual void OnTutorialBoosterTopCloseBtnClicked() {
        
      Log.Info("TutorialBoosterTopCloseBtnClicked");
        
        var handler = TutorialBoosterTopCloseBtnClicked;
        if (handler != null) handler();
      }
      
      protected virtual void OnContestFeatureTutorialCloseBtnClicked() {
        
      Log.Info("ContestFeatureTutorialCloseBtnClicked");
        
        var handler = ContestFeatureTutorialCloseBtnClicked;
        if (handler != null) handler();
      }
      
      /// <summary>
      /// Dispose detaches this method from _minimizeBtn.Clicked, the same button that the
      /// minimizeBtn_* wrappers drive through its state machine.
      /// </summary>
      protected virtual void OnminimizeBtnClicked() {
        
      Log.Info("minimizeBtnClicked");
        
        var handler = minimizeBtnClicked;
        if (handler != null) handler();
      }
      
      
      #endregion

      #region Unsubscribe Event Handlers
      /// <summary>
      /// Detaches each On...Clicked method from its button, then calls base.Dispose. Each field is
      /// checked for null first because removing a handler through a null reference throws.
      /// Removing a handler that was never added is a harmless no-op in C#.
      /// </summary>
      protected override void Dispose(bool disposing) {
        
      Log.Trace("Dispose");
        
        // Removing these handlers drops the references that the buttons' Clicked delegates hold to
        // this view. A later click on a button that outlives the view then no longer reaches it.
        if (_buyBoosterBtn_2 != null)
          _buyBoosterBtn_2.Clicked -= OnBuyBoosterBtn_2Clicked;
        if (_buyBoosterBtn_1 != null)
          _buyBoosterBtn_1.Clicked -= OnBuyBoosterBtn_1Clicked;
        if (_buyBoosterBtn_0 != null)
          _buyBoosterBtn_0.Clicked -= OnBuyBoosterBtn_0Clicked;
        if (_infoPopupsCloseBtn != null)
          _infoPopupsCloseBtn.Clicked -= OnInfoPopupsCloseBtnClicked;
        if (_cancelBtn != null)
          _cancelBtn.Clicked -= OnCancelBtnClicked;
        if (_acceptBtn != null)
          _acceptBtn.Clicked -= OnAcceptBtnClicked;
        if (_boosterBtn != null)
          _boosterBtn.Clicked -= OnBoosterBtnClicked;
        if (_tutorialBoosterTopCloseBtn != null)
          _tutorialBoosterTopCloseBtn.Clicked -= OnTutorialBoosterTopCloseBtnClicked;
        if (_contestFeatureTutorialCloseBtn != null)
          _contestFeatureTutorialCloseBtn.Clicked -= OnContestFeatureTutorialCloseBtnClicked;
        if (_minimizeBtn != null)
          _minimizeBtn.Clicked -= OnminimizeBtnClicked;
        // base.Dispose runs last, after every button is detached, so the base class's own cleanup
        // happens with none of this view's click handlers still attached.
        base.Dispose(disposing);
        }
      #endregion
    }
}
