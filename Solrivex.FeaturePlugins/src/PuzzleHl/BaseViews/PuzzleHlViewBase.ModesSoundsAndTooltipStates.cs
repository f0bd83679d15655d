/*
 * Turns named puzzle-view actions into string events on six state machines held in fields: _modes,
 * _soundStates, _popupStates, _grandPrizeTooltip, _grandPrizeTooltipBtn and _miniPuzzleTooltip.
 * Each event has a plain method that logs a line and hands a lambda to
 * ContextMarshaller.MarshalAsync with Game. Most events also have a _Sync twin: by default it logs
 * and goes through ContextMarshaller.Marshal, and with marshal set to false it calls SendEvent
 * directly with no log line. Every send wraps the event name in a new ParamEvent<string>, so the
 * string literal alone selects what the target machine receives. The fields must be assigned
 * before any of these methods run, because none of them checks for null.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Newtonsoft.Json.Linq;
using MetroLog;

using Solrivex.FeaturePlugins.PuzzleHl;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
  public partial class PuzzleHlViewBase : Node
  {
    //
    // Event sending methods.
    //
    public void Modes_show()
    {
      // The log line is written on the calling thread before the lambda is handed to the
      // marshaller. Its presence in a trace therefore shows only that the event was requested, not
      // that the state machine has handled it.
      Log.Info($"Sending event Modes show");
      // The lambda reads _modes through this when it executes, not when Modes_show is called.
      // Whichever object the field holds at that moment receives "show". Any value SendEvent
      // returns is discarded by the statement lambda, so the caller gets no result.
      ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
    }

    /// <summary>
    /// marshal defaults to true, so Modes_show_Sync() logs and goes through
    /// ContextMarshaller.Marshal. Modes_show_Sync(false) skips both the marshaller and the log and
    /// sends "show" straight away, so SendEvent runs on the caller's own thread.
    /// </summary>
    public void Modes_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        // Only the marshalled branch logs. A trace with no "Sending event Modes show" line may
        // still have delivered the event through the false branch below.
        Log.Info($"Sending event Modes show");
        // The payload is the same as in Modes_show, but it is passed to Marshal instead of
        // MarshalAsync. The literal here, the one in the else branch and the one in Modes_show
        // must stay identical, since nothing ties the three strings together.
        ContextMarshaller.Marshal(Game, ()=>{_modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
      }
      else
      {
        // SendEvent is called directly here, so any exception from the state machine reaches the
        // caller, including a NullReferenceException when _modes is unset.
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }


    /// <summary>
    /// Sends "empty" to the same _modes machine as the show pair. These methods keep no state of
    /// their own, so calling show and empty in any order simply forwards both names, and the
    /// machine alone decides what each one means.
    /// </summary>
    public void Modes_empty()
    {
      Log.Info($"Sending event Modes empty");
      ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
    }

    /// <summary>
    /// Has the same shape as Modes_show_Sync. The default logs and marshals through Marshal, while
    /// false sends "empty" directly without a log entry.
    /// </summary>
    public void Modes_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event Modes empty");
        ContextMarshaller.Marshal(Game, ()=>{_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
      }
    }



    /// <summary>
    /// Starts the _soundStates events. Each one packs a sound name and a play, stop or start action
    /// into a single string. A play/stop pair is therefore two unrelated events, and these methods
    /// do not track which sounds are playing.
    /// </summary>
    public void soundStates_mini_puzzle_anim_play()
    {
      Log.Info($"Sending event soundStates mini_puzzle_anim_play");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_play")); });
    }

    /// <summary>
    /// For example, soundStates_mini_puzzle_anim_play_Sync(false) sends "mini_puzzle_anim_play" to
    /// _soundStates immediately and writes nothing to Log. With no argument it logs first and then
    /// passes the same send to Marshal.
    /// </summary>
    public void soundStates_mini_puzzle_anim_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates mini_puzzle_anim_play");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_play")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_play"));
      }
    }


    /// <summary>
    /// This is the stop counterpart of the play event above. Calling it without an earlier play
    /// still forwards "mini_puzzle_anim_stop", because nothing here looks at earlier sends.
    /// </summary>
    public void soundStates_mini_puzzle_anim_stop()
    {
      Log.Info($"Sending event soundStates mini_puzzle_anim_stop");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_stop")); });
    }

    public void soundStates_mini_puzzle_anim_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates mini_puzzle_anim_stop");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_stop")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_stop"));
      }
    }


    /// <summary>
    /// The lock-animation sound events go to the same _soundStates machine as the mini puzzle ones.
    /// All sound events in this file share that one machine and the same ParamEvent&lt;string&gt;
    /// type.
    /// </summary>
    public void soundStates_puzzle_lock_anim_play()
    {
      Log.Info($"Sending event soundStates puzzle_lock_anim_play");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim_play")); });
    }

    public void soundStates_puzzle_lock_anim_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates puzzle_lock_anim_play");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim_play")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim_play"));
      }
    }


    /// <summary>
    /// "mini_puzzle_anim_start" and "mini_puzzle_anim_play" are two separate literals and therefore
    /// two separate events. Renaming either one means matching the event names the target machine
    /// expects, which the compiler cannot check.
    /// </summary>
    public void soundStates_mini_puzzle_anim_start()
    {
      Log.Info($"Sending event soundStates mini_puzzle_anim_start");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_start")); });
    }

    public void soundStates_mini_puzzle_anim_start_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates mini_puzzle_anim_start");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_start")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("mini_puzzle_anim_start"));
      }
    }


    /// <summary>
    /// Stops the lock animation sound. Like every stop method here, it only forwards the name and
    /// does not check that the matching play was sent.
    /// </summary>
    public void soundStates_puzzle_lock_anim_stop()
    {
      Log.Info($"Sending event soundStates puzzle_lock_anim_stop");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim_stop")); });
    }

    public void soundStates_puzzle_lock_anim_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates puzzle_lock_anim_stop");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim_stop")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim_stop"));
      }
    }


    /// <summary>
    /// The collect_puzzle literal appears three times in each play method pair: in the async
    /// lambda, in the marshalled lambda and in the direct call. A rename has to touch all three,
    /// plus the same places in the stop pair.
    /// </summary>
    public void soundStates_collect_puzzle_play()
    {
      Log.Info($"Sending event soundStates collect_puzzle_play");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("collect_puzzle_play")); });
    }

    public void soundStates_collect_puzzle_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates collect_puzzle_play");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("collect_puzzle_play")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("collect_puzzle_play"));
      }
    }


    /// <summary>
    /// This is the stop event for the collect_puzzle sound. Whether stopping a sound that never
    /// started has any effect depends on the machine, not on this method.
    /// </summary>
    public void soundStates_collect_puzzle_stop()
    {
      Log.Info($"Sending event soundStates collect_puzzle_stop");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("collect_puzzle_stop")); });
    }

    public void soundStates_collect_puzzle_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates collect_puzzle_stop");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("collect_puzzle_stop")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("collect_puzzle_stop"));
      }
    }


    /// <summary>
    /// The pbar sound events follow the same pattern. The async form returns once MarshalAsync
    /// returns, so code that runs right after it cannot assume the event has already been
    /// processed.
    /// </summary>
    public void soundStates_pbar_sound_play()
    {
      Log.Info($"Sending event soundStates pbar_sound_play");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play")); });
    }

    public void soundStates_pbar_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates pbar_sound_play");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play"));
      }
    }


    public void soundStates_pbar_sound_stop()
    {
      Log.Info($"Sending event soundStates pbar_sound_stop");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop")); });
    }

    /// <summary>
    /// With marshal true the send goes through Marshal with Game, the same context the async
    /// variant uses. The only difference between the two public paths is the marshaller method that
    /// is called.
    /// </summary>
    public void soundStates_pbar_sound_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates pbar_sound_stop");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop"));
      }
    }


    /// <summary>
    /// Here the stop method comes before its play counterpart. The order of definition has no
    /// effect, because each method sends only its own literal.
    /// </summary>
    public void soundStates_bg_sound_stop()
    {
      Log.Info($"Sending event soundStates bg_sound_stop");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")); });
    }

    public void soundStates_bg_sound_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates bg_sound_stop");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
      }
    }


    public void soundStates_bg_sound_play()
    {
      Log.Info($"Sending event soundStates bg_sound_play");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")); });
    }

    /// <summary>
    /// The default marshal value of true means a call without an argument always logs. Passing
    /// false is the only way to send "bg_sound_play" without a log entry.
    /// </summary>
    public void soundStates_bg_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates bg_sound_play");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
      }
    }


    /// <summary>
    /// "btnPuzzle_sound_play" and "btn_sound_play" further down are distinct names. Calling one
    /// does not send the other, even though both go to _soundStates.
    /// </summary>
    public void soundStates_btnPuzzle_sound_play()
    {
      Log.Info($"Sending event soundStates btnPuzzle_sound_play");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnPuzzle_sound_play")); });
    }

    public void soundStates_btnPuzzle_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates btnPuzzle_sound_play");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnPuzzle_sound_play")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnPuzzle_sound_play"));
      }
    }


    public void soundStates_btnPuzzle_sound_stop()
    {
      Log.Info($"Sending event soundStates btnPuzzle_sound_stop");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnPuzzle_sound_stop")); });
    }

    public void soundStates_btnPuzzle_sound_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates btnPuzzle_sound_stop");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnPuzzle_sound_stop")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnPuzzle_sound_stop"));
      }
    }


    /// <summary>
    /// The plain button sound events are the last ones sent to _soundStates in this file. They
    /// follow the same log-then-marshal pattern.
    /// </summary>
    public void soundStates_btn_sound_play()
    {
      Log.Info($"Sending event soundStates btn_sound_play");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")); });
    }

    public void soundStates_btn_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates btn_sound_play");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
      }
    }


    public void soundStates_btn_sound_stop()
    {
      Log.Info($"Sending event soundStates btn_sound_stop");
      ContextMarshaller.MarshalAsync(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")); });
    }

    public void soundStates_btn_sound_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event soundStates btn_sound_stop");
        ContextMarshaller.Marshal(Game, ()=>{_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")); });
      }
      else
      {
        _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
      }
    }

    /// <summary>
    /// From here the target is _popupStates, a different machine field. Popup events never reach
    /// the sound or modes machines, even though they use the same ParamEvent&lt;string&gt; type.
    /// </summary>
    public void popupStates_popup_selectPiece()
    {
      Log.Info($"Sending event popupStates popup_selectPiece");
      ContextMarshaller.MarshalAsync(Game, ()=>{_popupStates.StateMachine.SendEvent(new ParamEvent<string>("popup_selectPiece")); });
    }

    public void popupStates_popup_selectPiece_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event popupStates popup_selectPiece");
        ContextMarshaller.Marshal(Game, ()=>{_popupStates.StateMachine.SendEvent(new ParamEvent<string>("popup_selectPiece")); });
      }
      else
      {
        _popupStates.StateMachine.SendEvent(new ParamEvent<string>("popup_selectPiece"));
      }
    }


    public void popupStates_popup_empty()
    {
      Log.Info($"Sending event popupStates popup_empty");
      ContextMarshaller.MarshalAsync(Game, ()=>{_popupStates.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")); });
    }

    /// <summary>
    /// "popup_empty" goes to _popupStates through the same three paths as the other events. Only
    /// the async method and the marshalled branch write the log line.
    /// </summary>
    public void popupStates_popup_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event popupStates popup_empty");
        ContextMarshaller.Marshal(Game, ()=>{_popupStates.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")); });
      }
      else
      {
        _popupStates.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
      }
    }

    /// <summary>
    /// _grandPrizeTooltip receives hide, show and empty. Each method name repeats the literal after
    /// the machine's name, so grandPrizeTooltip_tooltip_hide sends "tooltip_hide".
    /// </summary>
    public void grandPrizeTooltip_tooltip_hide()
    {
      Log.Info($"Sending event grandPrizeTooltip tooltip_hide");
      ContextMarshaller.MarshalAsync(Game, ()=>{_grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")); });
    }

    public void grandPrizeTooltip_tooltip_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event grandPrizeTooltip tooltip_hide");
        ContextMarshaller.Marshal(Game, ()=>{_grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")); });
      }
      else
      {
        _grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
      }
    }


    /// <summary>
    /// "tooltip_show" is sent without any index. The indexed "tooltip_show_N" events below go to
    /// _miniPuzzleTooltip, a different field, so the two never collide.
    /// </summary>
    public void grandPrizeTooltip_tooltip_show()
    {
      Log.Info($"Sending event grandPrizeTooltip tooltip_show");
      ContextMarshaller.MarshalAsync(Game, ()=>{_grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")); });
    }

    public void grandPrizeTooltip_tooltip_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event grandPrizeTooltip tooltip_show");
        ContextMarshaller.Marshal(Game, ()=>{_grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")); });
      }
      else
      {
        _grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
      }
    }


    /// <summary>
    /// "tooltip_empty" completes the three _grandPrizeTooltip events. The methods add no ordering
    /// between hide, show and empty.
    /// </summary>
    public void grandPrizeTooltip_tooltip_empty()
    {
      Log.Info($"Sending event grandPrizeTooltip tooltip_empty");
      ContextMarshaller.MarshalAsync(Game, ()=>{_grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")); });
    }

    public void grandPrizeTooltip_tooltip_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event grandPrizeTooltip tooltip_empty");
        ContextMarshaller.Marshal(Game, ()=>{_grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")); });
      }
      else
      {
        _grandPrizeTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
      }
    }

    /// <summary>
    /// _grandPrizeTooltipBtn receives the short literals "dis" and "up", sent exactly as written. A
    /// _Sync call with marshal false forwards them with no log entry.
    /// </summary>
    public void grandPrizeTooltipBtn_dis()
    {
      Log.Info($"Sending event grandPrizeTooltipBtn dis");
      ContextMarshaller.MarshalAsync(Game, ()=>{_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
    }

    public void grandPrizeTooltipBtn_dis_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event grandPrizeTooltipBtn dis");
        ContextMarshaller.Marshal(Game, ()=>{_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
      }
      else
      {
        _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
      }
    }


    public void grandPrizeTooltipBtn_up()
    {
      Log.Info($"Sending event grandPrizeTooltipBtn up");
      ContextMarshaller.MarshalAsync(Game, ()=>{_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
    }

    /// <summary>
    /// This is the marshalled or direct send of "up" to _grandPrizeTooltipBtn. When marshal is
    /// true, it logs before calling Marshal.
    /// </summary>
    public void grandPrizeTooltipBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event grandPrizeTooltipBtn up");
        ContextMarshaller.Marshal(Game, ()=>{_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
      }
      else
      {
        _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// _miniPuzzleTooltip has one event per index, starting at "tooltip_show_0". The index is part
    /// of the string, not a parameter, so showing a given index means calling the method whose name
    /// carries that digit. An index with no method cannot be sent through these methods.
    /// </summary>
    public void miniPuzzleTooltip_tooltip_show_0()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_0");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_0")); });
    }

    public void miniPuzzleTooltip_tooltip_show_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_0");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_0")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_0"));
      }
    }


    /// <summary>
    /// Sends "tooltip_show_1". It differs from the index 0 method only in the digit, in both the
    /// log text and the literal.
    /// </summary>
    public void miniPuzzleTooltip_tooltip_show_1()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_1");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_1")); });
    }

    public void miniPuzzleTooltip_tooltip_show_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_1");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_1")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_1"));
      }
    }


    public void miniPuzzleTooltip_tooltip_show_2()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_2");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_2")); });
    }

    /// <summary>
    /// Sends "tooltip_show_2" through the same marshal-or-direct choice as the other _Sync methods.
    /// </summary>
    public void miniPuzzleTooltip_tooltip_show_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_2");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_2")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_2"));
      }
    }


    public void miniPuzzleTooltip_tooltip_show_3()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_3");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_3")); });
    }

    public void miniPuzzleTooltip_tooltip_show_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_3");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_3")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_3"));
      }
    }


    /// <summary>
    /// Sends "tooltip_show_4". Like each indexed method, it sends one fixed literal and takes no
    /// index argument.
    /// </summary>
    public void miniPuzzleTooltip_tooltip_show_4()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_4");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_4")); });
    }

    public void miniPuzzleTooltip_tooltip_show_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_4");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_4")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_4"));
      }
    }


    public void miniPuzzleTooltip_tooltip_show_5()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_5");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_5")); });
    }

    public void miniPuzzleTooltip_tooltip_show_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_5");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_5")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_5"));
      }
    }


    /// <summary>
    /// Sends "tooltip_show_6". The log line and the sent literal repeat the same text and must be
    /// kept in step when edited.
    /// </summary>
    public void miniPuzzleTooltip_tooltip_show_6()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_6");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_6")); });
    }

    public void miniPuzzleTooltip_tooltip_show_6_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_6");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_6")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_6"));
      }
    }


    public void miniPuzzleTooltip_tooltip_show_7()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_7");
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_7")); });
    }

    public void miniPuzzleTooltip_tooltip_show_7_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info($"Sending event miniPuzzleTooltip tooltip_show_7");
        ContextMarshaller.Marshal(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_7")); });
      }
      else
      {
        _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_7"));
      }
    }


    /// <summary>
    /// "tooltip_show_8" is the highest index sent by the methods in this file. Like the others, it
    /// logs first and then passes the lambda to MarshalAsync with Game.
    /// </summary>
    public void miniPuzzleTooltip_tooltip_show_8()
    {
      Log.Info($"Sending event miniPuzzleTooltip tooltip_show_8");
      // As in every async method here, the lambda captures this, so _miniPuzzleTooltip is read
      // only when the lambda runs.
      ContextMarshaller.MarshalAsync(Game, ()=>{_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_8")); });
    }

  }
}
