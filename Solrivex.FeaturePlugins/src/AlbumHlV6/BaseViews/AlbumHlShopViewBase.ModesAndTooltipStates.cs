/*
 * Sends named string events to several state machines, each reached through a field of this
 * partial class. Each event has a pair of methods. The plain method logs, then passes the send to
 * ContextMarshaller.MarshalAsync together with Game and discards whatever that call returns. The
 * _Sync method takes a marshal flag: true logs and routes the send through
 * ContextMarshaller.Marshal, and false calls SendEvent directly on the caller's thread without
 * logging. These methods keep no state of their own; the receiving state machine decides what an
 * event does.
 */
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlShopViewBase : Node
    {
		/// <summary>
		/// The lambda captures this, so it reads _modes when it runs, not when it is queued. If the
		/// field is reassigned in between, the new object gets the event. A fresh
		/// ParamEvent&lt;string&gt; is built on each run, and its literal must match the event name
		/// the modes machine expects, case included.
		/// </summary>
		public void Modes_show()
		{
			// The log line is written on the calling thread before the send is handed off, so it
			// can appear in the log ahead of the state change it names.
			Log.Info("Sending event Modes show");
            // The value MarshalAsync returns is neither awaited nor stored. A caller of Modes_show
            // therefore has no way to wait for the send or to see how it ended.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

		/// <summary>
		/// The flag defaults to true, so calling with no argument gives the marshalled path. That
		/// path goes through Marshal rather than the MarshalAsync used by Modes_show.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes show");
                // Apart from the Marshal call, this path is the same as Modes_show: the same log
                // text and the same "show" event.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
		    else
		    {
		        // This path skips ContextMarshaller entirely, so it depends on the caller already
		        // being where _modes.StateMachine may be touched. No log line is written, so
		        // "Sending event" messages will not show sends made with marshal: false.
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
		}

		/// <summary>
		/// This mirrors Modes_show but sends "hide". Which state each of the two events leads to is
		/// up to the modes machine, not this class.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

		/// <summary>
		/// The marshal flag branches the same way as in Modes_show_Sync. True logs and uses
		/// Marshal; false sends in place without a log line.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
		    else
		    {
		        // This sends in place, like the unmarshalled branch of Modes_show_Sync, and leaves
		        // no log entry.
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
		}

		/// <summary>
		/// This is a third event on the same _modes machine. The literal "empty_popup" includes its
		/// underscore and has to match the machine's event name exactly.
		/// </summary>
		public void Modes_empty_popup()
		{
			Log.Info("Sending event Modes empty_popup");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty_popup")));
        }

		/// <summary>
		/// This follows the same pattern as the other _Sync methods. With the default argument it
		/// logs and marshals; with false it calls SendEvent on the current thread.
		/// </summary>
		public void Modes_empty_popup_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes empty_popup");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty_popup")));
            }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("empty_popup"));
            }
		}

		/// <summary>
		/// This starts the sound events, which go to _soundsStates instead of _modes. Events sent
		/// through different fields reach separate machines, so a sound event has no effect on the
		/// modes machine.
		/// </summary>
		public void soundsStates_play_sound_btn()
		{
			Log.Info("Sending event soundsStates play_sound_btn");
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound_btn")));
        }

		/// <summary>
		/// The marshal flag defaults to true. Passing false is for callers that are already able to
		/// call _soundsStates.StateMachine directly.
		/// </summary>
		public void soundsStates_play_sound_btn_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event soundsStates play_sound_btn");
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound_btn")));
            }
		    else
		    {
		        _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound_btn"));
            }
		}

		/// <summary>
		/// This sends "stop_sound_btn", the counterpart of play_sound_btn. The two are independent
		/// calls, so nothing here pairs a stop with an earlier play.
		/// </summary>
		public void soundsStates_stop_sound_btn()
		{
			Log.Info("Sending event soundsStates stop_sound_btn");
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound_btn")));
        }

		/// <summary>
		/// The branch structure is the same as the other _Sync methods: a logged Marshal call when
		/// marshal is true, and a silent direct SendEvent when it is false.
		/// </summary>
		public void soundsStates_stop_sound_btn_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event soundsStates stop_sound_btn");
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound_btn")));
            }
		    else
		    {
		        _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound_btn"));
            }
		}

		/// <summary>
		/// This sends "play_sound_pack_anim" to _soundsStates. It is the same machine as the button
		/// sounds, so every play/stop event in this group goes into one sound machine.
		/// </summary>
		public void soundsStates_play_sound_pack_anim()
		{
			Log.Info("Sending event soundsStates play_sound_pack_anim");
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound_pack_anim")));
        }

		public void soundsStates_play_sound_pack_anim_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event soundsStates play_sound_pack_anim");
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound_pack_anim")));
            }
		    else
		    {
		        _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound_pack_anim"));
            }
		}

		/// <summary>
		/// This sends "stop_sound_pack_anim". Like the button pair, it is a separate event with no
		/// link in this code to the matching play.
		/// </summary>
		public void soundsStates_stop_sound_pack_anim()
		{
			Log.Info("Sending event soundsStates stop_sound_pack_anim");
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound_pack_anim")));
        }

		/// <summary>
		/// When marshal is false, the event goes straight to _soundsStates.StateMachine before this
		/// method returns, and no log line is written.
		/// </summary>
		public void soundsStates_stop_sound_pack_anim_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event soundsStates stop_sound_pack_anim");
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound_pack_anim")));
            }
		    else
		    {
		        _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound_pack_anim"));
            }
		}

		/// <summary>
		/// This starts the pack-collect events. The PACK_n methods differ only in the digit of the
		/// literal; for example, packCollect_PACK_4 sends exactly "PACK_4" to _packCollect and
		/// nothing else.
		/// </summary>
		public void packCollect_PACK_4()
		{
			Log.Info("Sending event packCollect PACK_4");
            ContextMarshaller.MarshalAsync(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_4")));
        }

		/// <summary>
		/// The default marshal = true gives the logged Marshal path, and false sends "PACK_4" in
		/// place.
		/// </summary>
		public void packCollect_PACK_4_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event packCollect PACK_4");
                ContextMarshaller.Marshal(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_4")));
            }
		    else
		    {
		        _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_4"));
            }
		}

		/// <summary>
		/// This sends "PACK_5". The digit is part of the event string, so a wrong digit reaches the
		/// machine as a different event name.
		/// </summary>
		public void packCollect_PACK_5()
		{
			Log.Info("Sending event packCollect PACK_5");
            ContextMarshaller.MarshalAsync(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_5")));
        }

		public void packCollect_PACK_5_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event packCollect PACK_5");
                ContextMarshaller.Marshal(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_5")));
            }
		    else
		    {
		        _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_5"));
            }
		}

		/// <summary>
		/// This sends "PACK_1". The order of these methods in the file has no effect: each one
		/// sends one fixed event.
		/// </summary>
		public void packCollect_PACK_1()
		{
			Log.Info("Sending event packCollect PACK_1");
            ContextMarshaller.MarshalAsync(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_1")));
        }

		public void packCollect_PACK_1_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event packCollect PACK_1");
                ContextMarshaller.Marshal(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_1")));
            }
		    else
		    {
		        _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_1"));
            }
		}

		/// <summary>
		/// This sends "PACK_2" to the same _packCollect machine. The machine, not this class,
		/// decides what it does from its current state.
		/// </summary>
		public void packCollect_PACK_2()
		{
			Log.Info("Sending event packCollect PACK_2");
            ContextMarshaller.MarshalAsync(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_2")));
        }

		public void packCollect_PACK_2_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event packCollect PACK_2");
                ContextMarshaller.Marshal(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_2")));
            }
		    else
		    {
		        _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_2"));
            }
		}

		/// <summary>
		/// This sends "PACK_3". Like the other PACK_n methods, it passes no pack data, only the
		/// event name.
		/// </summary>
		public void packCollect_PACK_3()
		{
			Log.Info("Sending event packCollect PACK_3");
            ContextMarshaller.MarshalAsync(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_3")));
        }

		public void packCollect_PACK_3_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event packCollect PACK_3");
                ContextMarshaller.Marshal(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_3")));
            }
		    else
		    {
		        _packCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_3"));
            }
		}

		/// <summary>
		/// This sends "empty" to _packCollect. It is a different event from "empty_popup" on _modes
		/// and from "tooltip_empty" on _tooltip, even though the words overlap.
		/// </summary>
		public void packCollect_empty()
		{
			Log.Info("Sending event packCollect empty");
            ContextMarshaller.MarshalAsync(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

		/// <summary>
		/// As with the other _Sync methods, only the marshalled branch logs. Calls with false leave
		/// no trace in the log.
		/// </summary>
		public void packCollect_empty_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event packCollect empty");
                ContextMarshaller.Marshal(Game, () => _packCollect.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
		    else
		    {
		        _packCollect.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
		}

		/// <summary>
		/// This starts the _storeTextStates events: "anim", "dis" and "static". Each method sends
		/// exactly one of these literals.
		/// </summary>
		public void storeTextStates_anim()
		{
			Log.Info("Sending event storeTextStates anim");
            ContextMarshaller.MarshalAsync(Game, () => _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

		public void storeTextStates_anim_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event storeTextStates anim");
                ContextMarshaller.Marshal(Game, () => _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
		    else
		    {
		        _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
		}

		/// <summary>
		/// The literal "dis" also appears in item_5buyBtn_dis, but there it goes to _item_5buyBtn.
		/// Each send reaches only the machine of its own field.
		/// </summary>
		public void storeTextStates_dis()
		{
			Log.Info("Sending event storeTextStates dis");
            ContextMarshaller.MarshalAsync(Game, () => _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

		public void storeTextStates_dis_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event storeTextStates dis");
                ContextMarshaller.Marshal(Game, () => _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
		    else
		    {
		        _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
		}

		/// <summary>
		/// This sends "static" to _storeTextStates. The method name matches the literal, so
		/// renaming one without the other would make the name misleading.
		/// </summary>
		public void storeTextStates_static()
		{
			Log.Info("Sending event storeTextStates static");
            ContextMarshaller.MarshalAsync(Game, () => _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("static")));
        }

		public void storeTextStates_static_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event storeTextStates static");
                ContextMarshaller.Marshal(Game, () => _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("static")));
            }
		    else
		    {
		        _storeTextStates.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
		}

		/// <summary>
		/// The doubled "tooltip" in the name is the field prefix followed by the full event string
		/// "tooltip_show_0". Events tooltip_show_0 through tooltip_show_5 differ only in their
		/// final digit.
		/// </summary>
		public void tooltip_tooltip_show_0()
		{
			Log.Info("Sending event tooltip tooltip_show_0");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_0")));
        }

		/// <summary>
		/// When marshal is true, the call logs and goes through Marshal. When it is false,
		/// "tooltip_show_0" is sent to _tooltip.StateMachine directly and silently.
		/// </summary>
		public void tooltip_tooltip_show_0_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event tooltip tooltip_show_0");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_0")));
            }
		    else
		    {
		        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_0"));
            }
		}

		/// <summary>
		/// This sends "tooltip_show_1". Sending one tooltip event does not clear another here; any
		/// switching between them happens inside the tooltip machine.
		/// </summary>
		public void tooltip_tooltip_show_1()
		{
			Log.Info("Sending event tooltip tooltip_show_1");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_1")));
        }

		public void tooltip_tooltip_show_1_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event tooltip tooltip_show_1");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_1")));
            }
		    else
		    {
		        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_1"));
            }
		}

		/// <summary>
		/// This sends "tooltip_show_2" to _tooltip and passes no payload beyond the event name.
		/// </summary>
		public void tooltip_tooltip_show_2()
		{
			Log.Info("Sending event tooltip tooltip_show_2");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_2")));
        }

		public void tooltip_tooltip_show_2_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event tooltip tooltip_show_2");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_2")));
            }
		    else
		    {
		        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_2"));
            }
		}

		/// <summary>
		/// This sends "tooltip_show_3". A method with index n sends the literal ending in n; for
		/// example, tooltip_tooltip_show_3 sends "tooltip_show_3".
		/// </summary>
		public void tooltip_tooltip_show_3()
		{
			Log.Info("Sending event tooltip tooltip_show_3");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_3")));
        }

		public void tooltip_tooltip_show_3_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event tooltip tooltip_show_3");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_3")));
            }
		    else
		    {
		        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_3"));
            }
		}

		/// <summary>
		/// This sends "tooltip_show_4" to the same _tooltip machine as the other tooltip events.
		/// </summary>
		public void tooltip_tooltip_show_4()
		{
			Log.Info("Sending event tooltip tooltip_show_4");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_4")));
        }

		public void tooltip_tooltip_show_4_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event tooltip tooltip_show_4");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_4")));
            }
		    else
		    {
		        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_4"));
            }
		}

		/// <summary>
		/// This sends "tooltip_show_5", the highest index among the tooltip_show events here (0 to
		/// 5, six in all).
		/// </summary>
		public void tooltip_tooltip_show_5()
		{
			Log.Info("Sending event tooltip tooltip_show_5");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_5")));
        }

		public void tooltip_tooltip_show_5_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event tooltip tooltip_show_5");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_5")));
            }
		    else
		    {
		        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_5"));
            }
		}

		/// <summary>
		/// This sends "tooltip_empty", which is separate from the numbered show events. Whether it
		/// hides a shown tooltip is decided by the machine.
		/// </summary>
		public void tooltip_tooltip_empty()
		{
			Log.Info("Sending event tooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

		public void tooltip_tooltip_empty_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event tooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
		    else
		    {
		        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
		}

		/// <summary>
		/// This starts the _item_5buyBtn events. "dis" sent here reaches only the button machine,
		/// not _storeTextStates.
		/// </summary>
		public void item_5buyBtn_dis()
		{
			Log.Info("Sending event item_5buyBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

		public void item_5buyBtn_dis_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtn dis");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
		    else
		    {
		        _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
		}

		/// <summary>
		/// This sends "hide_btn". It is a different event from "hide_bg_btn" below, so each method
		/// reaches its own transition.
		/// </summary>
		public void item_5buyBtn_hide_btn()
		{
			Log.Info("Sending event item_5buyBtn hide_btn");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
        }

		public void item_5buyBtn_hide_btn_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtn hide_btn");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
            }
		    else
		    {
		        _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            }
		}

		/// <summary>
		/// This sends "up" to _item_5buyBtn, using the same asynchronous hand-off through
		/// MarshalAsync as the other plain methods.
		/// </summary>
		public void item_5buyBtn_up()
		{
			Log.Info("Sending event item_5buyBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

		public void item_5buyBtn_up_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtn up");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
		    else
		    {
		        _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
		}

		/// <summary>
		/// This sends "hide_bg_btn". Together with show_bg_btn it forms a pair of independent
		/// calls; this code does not track which one was sent last.
		/// </summary>
		public void item_5buyBtn_hide_bg_btn()
		{
			Log.Info("Sending event item_5buyBtn hide_bg_btn");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn")));
        }

		public void item_5buyBtn_hide_bg_btn_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtn hide_bg_btn");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn")));
            }
		    else
		    {
		        _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn"));
            }
		}

		/// <summary>
		/// This sends "show_bg_btn" to _item_5buyBtn, the counterpart event of hide_bg_btn.
		/// </summary>
		public void item_5buyBtn_show_bg_btn()
		{
			Log.Info("Sending event item_5buyBtn show_bg_btn");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn")));
        }

		/// <summary>
		/// The default marshal = true logs and uses Marshal. With false, "show_bg_btn" is sent on
		/// the current thread with no log entry.
		/// </summary>
		public void item_5buyBtn_show_bg_btn_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtn show_bg_btn");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn")));
            }
		    else
		    {
		        _item_5buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn"));
            }
		}

		/// <summary>
		/// _item_5buyBtntextBtnStates is a separate machine from _item_5buyBtn. Its events "free",
		/// "timer" and "diamonds" do not reach the button machine itself.
		/// </summary>
		public void item_5buyBtntextBtnStates_free()
		{
			Log.Info("Sending event item_5buyBtntextBtnStates free");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free")));
        }

		public void item_5buyBtntextBtnStates_free_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtntextBtnStates free");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free")));
            }
		    else
		    {
		        _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free"));
            }
		}

		/// <summary>
		/// This sends "timer" and carries no timer value. Only the event name goes to the machine.
		/// </summary>
		public void item_5buyBtntextBtnStates_timer()
		{
			Log.Info("Sending event item_5buyBtntextBtnStates timer");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer")));
        }

		public void item_5buyBtntextBtnStates_timer_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtntextBtnStates timer");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer")));
            }
		    else
		    {
		        _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer"));
            }
		}

		/// <summary>
		/// This sends "diamonds" to _item_5buyBtntextBtnStates. Each of the three text-button
		/// events is a fixed literal with no arguments.
		/// </summary>
		public void item_5buyBtntextBtnStates_diamonds()
		{
			Log.Info("Sending event item_5buyBtntextBtnStates diamonds");
            ContextMarshaller.MarshalAsync(Game, () => _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds")));
        }

		/// <summary>
		/// The branch behaviour is the same as every other _Sync method: a logged Marshal call when
		/// marshal is true, and a silent direct SendEvent when it is false.
		/// </summary>
		public void item_5buyBtntextBtnStates_diamonds_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5buyBtntextBtnStates diamonds");
                ContextMarshaller.Marshal(Game, () => _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds")));
            }
		    else
		    {
		        _item_5buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds"));
            }
		}

		/// <summary>
		/// This starts the _item_5textStates events: "packs", "coins", "joker" and "cards". Each is
		/// sent to that single machine.
		/// </summary>
		public void item_5textStates_packs()
		{
			Log.Info("Sending event item_5textStates packs");
            ContextMarshaller.MarshalAsync(Game, () => _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("packs")));
        }

		public void item_5textStates_packs_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5textStates packs");
                ContextMarshaller.Marshal(Game, () => _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("packs")));
            }
		    else
		    {
		        _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("packs"));
            }
		}

		/// <summary>
		/// This sends "coins". Like "packs", it carries no amount, only the event name.
		/// </summary>
		public void item_5textStates_coins()
		{
			Log.Info("Sending event item_5textStates coins");
            ContextMarshaller.MarshalAsync(Game, () => _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

		public void item_5textStates_coins_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5textStates coins");
                ContextMarshaller.Marshal(Game, () => _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
		    else
		    {
		        _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
		}

		/// <summary>
		/// This sends "joker" to _item_5textStates through the asynchronous MarshalAsync path.
		/// </summary>
		public void item_5textStates_joker()
		{
			Log.Info("Sending event item_5textStates joker");
            ContextMarshaller.MarshalAsync(Game, () => _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("joker")));
        }

		/// <summary>
		/// With marshal false, "joker" goes directly to _item_5textStates.StateMachine and no log
		/// line is written.
		/// </summary>
		public void item_5textStates_joker_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event item_5textStates joker");
                ContextMarshaller.Marshal(Game, () => _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("joker")));
            }
		    else
		    {
		        _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("joker"));
            }
		}

		/// <summary>
		/// This sends "cards" through MarshalAsync with Game after logging. As with the other plain
		/// methods, the caller cannot wait for the send to finish.
		/// </summary>
		public void item_5textStates_cards()
		{
			Log.Info("Sending event item_5textStates cards");
            ContextMarshaller.MarshalAsync(Game, () => _item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("cards")));
        }

    }
}
