/*
 * Turns method calls into named string events for the state machines behind puzzle buttons 13, 12,
 * 11 and 10 and their companion shineStates machines, as one part of the partial PuzzleHlViewBase
 * node. Button machines receive up, hide, hideAnim and dis. Shine machines receive shine_show,
 * shine_hide and shine_static, and shine_empty is sent to buttons 13, 12 and 11. Every event has a
 * pair of methods: a plain one that logs and hands the send to ContextMarshaller.MarshalAsync with
 * Game, and a _Sync one whose marshal flag chooses between ContextMarshaller.Marshal and a direct
 * SendEvent on the calling thread. Nothing here keeps state of its own; the methods only read the
 * machine fields and Game.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase : Node
    {
    	/// <summary>
    	/// The plain variant logs first and then passes Game and a lambda to MarshalAsync, so the
    	/// log line records that the event was requested, not that the machine handled it.
    	/// </summary>
    	public void puzzleBtn_13_up()
    	{
    		Log.Info("Sending event puzzleBtn_13 up");
    		// The lambda captures this and reads _puzzleBtn_13 when it runs, not when this method
    		// is called, so if the field is reassigned in between, the new machine receives the
    		// event.
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	
    	/// <summary>
    	/// With marshal left at its default of true this matches puzzleBtn_13_up except that it
    	/// calls Marshal instead of MarshalAsync; passing false bypasses ContextMarshaller and runs
    	/// the send immediately.
    	/// </summary>
    	public void puzzleBtn_13_up_Sync(bool marshal = true)
    	{
    		// The flag alone picks the path; this method does not check which thread or context it
    		// was called from.
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13 up");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("up")));
    		}
    		else
    		{
    			// The unmarshalled branch writes no log line and calls SendEvent inline, so any
    			// exception from the machine, including a NullReferenceException when
    			// _puzzleBtn_13 is null, propagates straight to this caller.
    			_puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("up"));
    		}
    	}
    	
    	/// <summary>
    	/// hide and hideAnim are distinct event names sent to the same machine; which transition
    	/// each one causes is decided by the machine's configuration, not by anything in this
    	/// class.
    	/// </summary>
    	public void puzzleBtn_13_hide()
    	{
    		Log.Info("Sending event puzzleBtn_13 hide");
    		// The event name is written twice, once in the log text and once in the ParamEvent,
    		// and the compiler checks neither, so editing one string without the other makes the
    		// log report an event that was never sent.
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	
    	/// <summary>
    	/// Trace: puzzleBtn_13_hide_Sync() logs "Sending event puzzleBtn_13 hide" and then calls
    	/// Marshal, while puzzleBtn_13_hide_Sync(false) sends "hide" to _puzzleBtn_13 at once with
    	/// no log.
    	/// </summary>
    	public void puzzleBtn_13_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13 hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    		}
    		else
    		{
    			_puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    		}
    	}
    	
    	public void puzzleBtn_13_hideAnim()
    	{
    		Log.Info("Sending event puzzleBtn_13 hideAnim");
    		// A new ParamEvent<string> is built every time the lambda runs, so repeated calls
    		// never share one event object.
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    	}
    	
    	public void puzzleBtn_13_hideAnim_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13 hideAnim");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    		}
    		else
    		{
    			_puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
    		}
    	}
    	
    	/// <summary>
    	/// dis goes to the button machine, not the shine machine, so it does not change the
    	/// button's shine state.
    	/// </summary>
    	public void puzzleBtn_13_dis()
    	{
    		Log.Info("Sending event puzzleBtn_13 dis");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	
    	public void puzzleBtn_13_dis_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13 dis");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    		}
    		else
    		{
    			_puzzleBtn_13.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    		}
    	}
    	
    	/// <summary>
    	/// _puzzleBtn_13shineStates is a separate field from _puzzleBtn_13, so shine events never
    	/// reach the button's own machine and button events never reach this one.
    	/// </summary>
    	public void puzzleBtn_13shineStates_shine_show()
    	{
    		Log.Info("Sending event puzzleBtn_13shineStates shine_show");
    		// The log text names the target as puzzleBtn_13shineStates, the field name without its
    		// leading underscore, followed by the event name.
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    	}
    	
    	/// <summary>
    	/// The marshal flag works exactly as it does for the button events; only the target field
    	/// and the event string change.
    	/// </summary>
    	public void puzzleBtn_13shineStates_shine_show_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13shineStates shine_show");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    		}
    		else
    		{
    			// This path skips both logging and ContextMarshaller; a null
    			// _puzzleBtn_13shineStates throws here, in the caller, rather than inside a
    			// marshalled delegate.
    			_puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
    		}
    	}
    	
    	public void puzzleBtn_13shineStates_shine_hide()
    	{
    		Log.Info("Sending event puzzleBtn_13shineStates shine_hide");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    	}
    	
    	public void puzzleBtn_13shineStates_shine_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13shineStates shine_hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    		}
    		else
    		{
    			_puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
    		}
    	}
    	
    	/// <summary>
    	/// shine_static is one of the event strings accepted by the shine machines; nothing in this
    	/// class checks that the machine is in a suitable state first.
    	/// </summary>
    	public void puzzleBtn_13shineStates_shine_static()
    	{
    		Log.Info("Sending event puzzleBtn_13shineStates shine_static");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    	}
    	
    	public void puzzleBtn_13shineStates_shine_static_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13shineStates shine_static");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    		}
    		else
    		{
    			_puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
    		}
    	}
    	
    	/// <summary>
    	/// shine_empty is sent to the shineStates machines of buttons 13, 12 and 11.
    	/// </summary>
    	public void puzzleBtn_13shineStates_shine_empty()
    	{
    		Log.Info("Sending event puzzleBtn_13shineStates shine_empty");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
    	}
    	
    	public void puzzleBtn_13shineStates_shine_empty_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_13shineStates shine_empty");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
    		}
    		else
    		{
    			_puzzleBtn_13shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
    		}
    	}
    	
    	/// <summary>
    	/// Button 12's methods follow the same pattern as button 13's, with _puzzleBtn_12 as the
    	/// target and puzzleBtn_12 in the log text.
    	/// </summary>
    	public void puzzleBtn_12_up()
    	{
    		Log.Info("Sending event puzzleBtn_12 up");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	
    	/// <summary>
    	/// Trace: puzzleBtn_12_up_Sync(false) calls _puzzleBtn_12.StateMachine.SendEvent with "up"
    	/// inline; the default call logs "Sending event puzzleBtn_12 up" and calls Marshal with the
    	/// same send.
    	/// </summary>
    	public void puzzleBtn_12_up_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12 up");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("up")));
    		}
    		else
    		{
    			_puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("up"));
    		}
    	}
    	
    	public void puzzleBtn_12_hide()
    	{
    		Log.Info("Sending event puzzleBtn_12 hide");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	
    	/// <summary>
    	/// When marshal is false, nothing is logged for this hide, so logs show only the marshalled
    	/// hides for button 12.
    	/// </summary>
    	public void puzzleBtn_12_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12 hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    		}
    		else
    		{
    			_puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    		}
    	}
    	
    	public void puzzleBtn_12_hideAnim()
    	{
    		Log.Info("Sending event puzzleBtn_12 hideAnim");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    	}
    	
    	/// <summary>
    	/// hideAnim gets its own marshalled and direct paths, just as hide does, so callers can
    	/// choose a path for each event separately.
    	/// </summary>
    	public void puzzleBtn_12_hideAnim_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12 hideAnim");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    		}
    		else
    		{
    			_puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
    		}
    	}
    	
    	public void puzzleBtn_12_dis()
    	{
    		Log.Info("Sending event puzzleBtn_12 dis");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	
    	public void puzzleBtn_12_dis_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12 dis");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    		}
    		else
    		{
    			_puzzleBtn_12.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    		}
    	}
    	
    	/// <summary>
    	/// Button 12's shine events go to _puzzleBtn_12shineStates, so showing one button's shine
    	/// does not affect any other button's shine machine.
    	/// </summary>
    	public void puzzleBtn_12shineStates_shine_show()
    	{
    		Log.Info("Sending event puzzleBtn_12shineStates shine_show");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    	}
    	
    	public void puzzleBtn_12shineStates_shine_show_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12shineStates shine_show");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    		}
    		else
    		{
    			_puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
    		}
    	}
    	
    	public void puzzleBtn_12shineStates_shine_hide()
    	{
    		Log.Info("Sending event puzzleBtn_12shineStates shine_hide");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    	}
    	
    	/// <summary>
    	/// The default argument means puzzleBtn_12shineStates_shine_hide_Sync() is marshalled; only
    	/// an explicit false removes the marshalling.
    	/// </summary>
    	public void puzzleBtn_12shineStates_shine_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12shineStates shine_hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    		}
    		else
    		{
    			_puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
    		}
    	}
    	
    	public void puzzleBtn_12shineStates_shine_static()
    	{
    		Log.Info("Sending event puzzleBtn_12shineStates shine_static");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    	}
    	
    	public void puzzleBtn_12shineStates_shine_static_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12shineStates shine_static");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    		}
    		else
    		{
    			_puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
    		}
    	}
    	
    	public void puzzleBtn_12shineStates_shine_empty()
    	{
    		Log.Info("Sending event puzzleBtn_12shineStates shine_empty");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
    	}
    	
    	/// <summary>
    	/// Trace: puzzleBtn_12shineStates_shine_empty_Sync(true) logs "Sending event
    	/// puzzleBtn_12shineStates shine_empty" and passes Game plus the send lambda to Marshal.
    	/// </summary>
    	public void puzzleBtn_12shineStates_shine_empty_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_12shineStates shine_empty");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
    		}
    		else
    		{
    			_puzzleBtn_12shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
    		}
    	}
    	
    	/// <summary>
    	/// Button 11's methods use _puzzleBtn_11 and _puzzleBtn_11shineStates with the same four
    	/// button events and four shine events as buttons 12 and 13.
    	/// </summary>
    	public void puzzleBtn_11_up()
    	{
    		Log.Info("Sending event puzzleBtn_11 up");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	
    	public void puzzleBtn_11_up_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11 up");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("up")));
    		}
    		else
    		{
    			// The send runs on whatever thread called this method, and any exception from the
    			// machine is thrown to that caller.
    			_puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("up"));
    		}
    	}
    	
    	public void puzzleBtn_11_hide()
    	{
    		Log.Info("Sending event puzzleBtn_11 hide");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	
    	public void puzzleBtn_11_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11 hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    		}
    		else
    		{
    			_puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    		}
    	}
    	
    	public void puzzleBtn_11_hideAnim()
    	{
    		Log.Info("Sending event puzzleBtn_11 hideAnim");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    	}
    	
    	public void puzzleBtn_11_hideAnim_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11 hideAnim");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    		}
    		else
    		{
    			_puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
    		}
    	}
    	
    	/// <summary>
    	/// Trace: puzzleBtn_11_dis() logs "Sending event puzzleBtn_11 dis", then gives MarshalAsync
    	/// a lambda that sends "dis" to _puzzleBtn_11 once it is run.
    	/// </summary>
    	public void puzzleBtn_11_dis()
    	{
    		Log.Info("Sending event puzzleBtn_11 dis");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	
    	public void puzzleBtn_11_dis_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11 dis");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    		}
    		else
    		{
    			_puzzleBtn_11.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    		}
    	}
    	
    	public void puzzleBtn_11shineStates_shine_show()
    	{
    		Log.Info("Sending event puzzleBtn_11shineStates shine_show");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    	}
    	
    	public void puzzleBtn_11shineStates_shine_show_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11shineStates shine_show");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    		}
    		else
    		{
    			_puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
    		}
    	}
    	
    	public void puzzleBtn_11shineStates_shine_hide()
    	{
    		Log.Info("Sending event puzzleBtn_11shineStates shine_hide");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    	}
    	
    	public void puzzleBtn_11shineStates_shine_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11shineStates shine_hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    		}
    		else
    		{
    			_puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
    		}
    	}
    	
    	/// <summary>
    	/// shine_static, like the other shine names, has to match an event the target machine
    	/// knows, because this method passes the string through unchanged.
    	/// </summary>
    	public void puzzleBtn_11shineStates_shine_static()
    	{
    		Log.Info("Sending event puzzleBtn_11shineStates shine_static");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    	}
    	
    	public void puzzleBtn_11shineStates_shine_static_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11shineStates shine_static");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    		}
    		else
    		{
    			_puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
    		}
    	}
    	
    	public void puzzleBtn_11shineStates_shine_empty()
    	{
    		Log.Info("Sending event puzzleBtn_11shineStates shine_empty");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
    	}
    	
    	/// <summary>
    	/// Both branches send the same "shine_empty" string to the same field; the only differences
    	/// are logging and whether ContextMarshaller takes part.
    	/// </summary>
    	public void puzzleBtn_11shineStates_shine_empty_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_11shineStates shine_empty");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
    		}
    		else
    		{
    			_puzzleBtn_11shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
    		}
    	}
    	
    	/// <summary>
    	/// Button 10's methods target _puzzleBtn_10 and _puzzleBtn_10shineStates; its button events
    	/// are the same four used for buttons 11 to 13.
    	/// </summary>
    	public void puzzleBtn_10_up()
    	{
    		Log.Info("Sending event puzzleBtn_10 up");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	
    	public void puzzleBtn_10_up_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_10 up");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("up")));
    		}
    		else
    		{
    			_puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("up"));
    		}
    	}
    	
    	public void puzzleBtn_10_hide()
    	{
    		Log.Info("Sending event puzzleBtn_10 hide");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	
    	/// <summary>
    	/// Trace: puzzleBtn_10_hide_Sync(false) sends "hide" to _puzzleBtn_10 inline and writes
    	/// nothing to the log.
    	/// </summary>
    	public void puzzleBtn_10_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_10 hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    		}
    		else
    		{
    			_puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    		}
    	}
    	
    	public void puzzleBtn_10_hideAnim()
    	{
    		Log.Info("Sending event puzzleBtn_10 hideAnim");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    	}
    	
    	public void puzzleBtn_10_hideAnim_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_10 hideAnim");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
    		}
    		else
    		{
    			_puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
    		}
    	}
    	
    	/// <summary>
    	/// As with the other buttons, dis goes only to the button machine and leaves
    	/// _puzzleBtn_10shineStates untouched.
    	/// </summary>
    	public void puzzleBtn_10_dis()
    	{
    		Log.Info("Sending event puzzleBtn_10 dis");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	
    	public void puzzleBtn_10_dis_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_10 dis");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    		}
    		else
    		{
    			_puzzleBtn_10.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    		}
    	}
    	
    	/// <summary>
    	/// Button 10's shine machine receives shine_show, shine_hide and shine_static.
    	/// </summary>
    	public void puzzleBtn_10shineStates_shine_show()
    	{
    		Log.Info("Sending event puzzleBtn_10shineStates shine_show");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    	}
    	
    	public void puzzleBtn_10shineStates_shine_show_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_10shineStates shine_show");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
    		}
    		else
    		{
    			_puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
    		}
    	}
    	
    	public void puzzleBtn_10shineStates_shine_hide()
    	{
    		Log.Info("Sending event puzzleBtn_10shineStates shine_hide");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    	}
    	
    	/// <summary>
    	/// Trace: the default call logs "Sending event puzzleBtn_10shineStates shine_hide" and then
    	/// calls Marshal, while false sends the event immediately with no log.
    	/// </summary>
    	public void puzzleBtn_10shineStates_shine_hide_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_10shineStates shine_hide");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
    		}
    		else
    		{
    			_puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
    		}
    	}
    	
    	/// <summary>
    	/// This plain variant returns once MarshalAsync has been called, so the caller cannot tell
    	/// from this method whether shine_static has already reached the machine.
    	/// </summary>
    	public void puzzleBtn_10shineStates_shine_static()
    	{
    		Log.Info("Sending event puzzleBtn_10shineStates shine_static");
    		ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    	}
    	
    	public void puzzleBtn_10shineStates_shine_static_Sync(bool marshal = true)
    	{
    		if(marshal)
    		{
    			Log.Info("Sending event puzzleBtn_10shineStates shine_static");
    			ContextMarshaller.Marshal(Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
    		}
    		else
    		{
    			// The direct branch of the last _Sync method behaves like all the others: it sends
    			// inline, writes no log line, and lets exceptions propagate to the caller.
    			_puzzleBtn_10shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
    		}
    	}
    }
}
