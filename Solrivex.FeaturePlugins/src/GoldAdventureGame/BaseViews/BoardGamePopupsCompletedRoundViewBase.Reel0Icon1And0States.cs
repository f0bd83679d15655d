/*
 * Sends named string events to the state machines of six icon nodes held in fields of this view,
 * with one pair of public methods for each node and event name. Every method has the same core:
 * build a ParamEvent<string> carrying the event name and pass it to that node's
 * StateMachine.SendEvent. The plain method logs the request and hands that call to
 * ContextMarshaller.MarshalAsync, using Game as the context. The _Sync method does the same
 * through ContextMarshaller.Marshal, or, when passed false, calls SendEvent directly on the
 * calling thread without logging. No method returns a value or changes any field itself.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Particles;
using Pulse.Utils;
using Pulse.Events;
using Solrivex.FeaturePlugins.GoldAdventureGame;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGamePopupsCompletedRoundViewBase : Node
{
	/// <summary>
	/// Sends icon_wild_3 to _reel_0icon_1_2. The default marshal = true routes the call through
	/// ContextMarshaller.Marshal with Game, and false delivers it immediately on the caller's
	/// thread. Every _Sync method below has this same two-branch shape, and only the target field
	/// and the event string differ.
	/// </summary>
	public void reel_0icon_1_2_icon_wild_3_Sync(bool marshal = true)
	{
		// The flag only picks how the event is delivered. The target node and the event name are
		// the same in both branches.
		if (marshal)
		{
			// This is logged before the delegate is handed over, so the entry marks when the
			// request was made, not when the state machine handles the event.
			Log.Info("Sending event reel_0icon_1_2 icon_wild_3");
			// The anonymous delegate captures this, so _reel_0icon_1_2 is read when the delegate
			// executes rather than when Marshal is called. If the field is reassigned before then,
			// the node held at that moment gets the event.
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
		}
		else
		{
			// On the direct path there is no log entry and no marshaller, so SendEvent runs on
			// whatever thread made this call and has been called by the time the method returns.
			_reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
	}
	
	/// <summary>
	/// This variant takes no flag, so it can only deliver through ContextMarshaller.MarshalAsync
	/// with Game. It has no path that calls SendEvent on the caller's thread.
	/// </summary>
	public void reel_0icon_1_2_icon_empty()
	{
		// The message text is identical to the one in the _Sync variant, so the log alone does not
		// show whether Marshal or MarshalAsync delivered the event.
		Log.Info("Sending event reel_0icon_1_2 icon_empty");
		// A new ParamEvent<string> is created inside the delegate on each call, so separate calls
		// never share an event object.
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
	}
	
	/// <summary>
	/// Callers that omit the argument get the marshalled path. Passing false skips both the
	/// marshaller and the log line.
	/// </summary>
	public void reel_0icon_1_2_icon_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_2 icon_empty");
			// This is the same delegate body as in reel_0icon_1_2_icon_empty, handed to Marshal
			// instead of MarshalAsync. Both methods send the identical icon_empty string to the
			// same node.
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
		}
		else
		{
			// Unlogged direct delivery, so a trace of icon_empty events for this node will not
			// include calls made with marshal set to false.
			_reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}
	}
	
	/// <summary>
	/// The methods for _reel_0icon_1_1 start here. This node receives icon_wild, icon_wild_4,
	/// icon_wild_5, icon_wild_2, icon_wild_3 and icon_empty, in that order of declaration. Each
	/// name has a MarshalAsync method followed by a _Sync method.
	/// </summary>
	public void reel_0icon_1_1_icon_wild()
	{
		Log.Info("Sending event reel_0icon_1_1 icon_wild");
		// The string passed to ParamEvent is the only thing that tells these events apart. The
		// method name and the log text repeat it but are not used to build the event.
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
	}
	
	/// <summary>
	/// This is the same delivery choice as every _Sync method: marshalled by default through Game,
	/// or direct on the caller's thread when false.
	/// </summary>
	public void reel_0icon_1_1_icon_wild_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_1 icon_wild");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
		}
		else
		{
			// A direct call, so SendEvent has been invoked on _reel_0icon_1_1 when this method
			// returns.
			_reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}
	}
	
	/// <summary>
	/// It sends icon_wild_4 the same way icon_wild is sent just above. Only the string differs, and
	/// the receiving state machine decides what the name does.
	/// </summary>
	public void reel_0icon_1_1_icon_wild_4()
	{
		Log.Info("Sending event reel_0icon_1_1 icon_wild_4");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
	}
	
	public void reel_0icon_1_1_icon_wild_4_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_1 icon_wild_4");
			// The field is read inside the delegate, not captured as a value when Marshal is
			// called.
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
		}
		else
		{
			_reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}
	}
	
	/// <summary>
	/// This method logs the request and then passes delivery of icon_wild_5 to MarshalAsync with
	/// Game as the context.
	/// </summary>
	public void reel_0icon_1_1_icon_wild_5()
	{
		Log.Info("Sending event reel_0icon_1_1 icon_wild_5");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
	}
	
	public void reel_0icon_1_1_icon_wild_5_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_1 icon_wild_5");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
		}
		else
		{
			_reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}
	}
	
	/// <summary>
	/// Declaration order here is wild, wild_4, wild_5, wild_2, wild_3. It is not numeric, so
	/// searching by suffix is more reliable than scanning in sequence.
	/// </summary>
	public void reel_0icon_1_1_icon_wild_2()
	{
		Log.Info("Sending event reel_0icon_1_1 icon_wild_2");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
	}
	
	public void reel_0icon_1_1_icon_wild_2_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_1 icon_wild_2");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
		}
		else
		{
			// There is no log and no marshalling here, matching the false branch of every other
			// _Sync method in this class.
			_reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}
	}
	
	public void reel_0icon_1_1_icon_wild_3()
	{
		Log.Info("Sending event reel_0icon_1_1 icon_wild_3");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
	}
	
	public void reel_0icon_1_1_icon_wild_3_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_1 icon_wild_3");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
		}
		else
		{
			_reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
	}
	
	/// <summary>
	/// It sends icon_empty to _reel_0icon_1_1 through MarshalAsync. It builds the event the same
	/// way as the wild events and differs only in the name.
	/// </summary>
	public void reel_0icon_1_1_icon_empty()
	{
		Log.Info("Sending event reel_0icon_1_1 icon_empty");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
	}
	
	/// <summary>
	/// The marshal flag defaults to true, so a bare call uses ContextMarshaller.Marshal.
	/// </summary>
	public void reel_0icon_1_1_icon_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_1 icon_empty");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
		}
		else
		{
			_reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}
	}
	
	/// <summary>
	/// The methods for _reel_0icon_1_0 start here, with the same six event names in the same order
	/// as the block for _reel_0icon_1_1.
	/// </summary>
	public void reel_0icon_1_0_icon_wild()
	{
		Log.Info("Sending event reel_0icon_1_0 icon_wild");
		// The delegate reads _reel_0icon_1_0 when MarshalAsync executes it, so the node that
		// receives the event is the one held in the field at that time.
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
	}
	
	/// <summary>
	/// The two branches differ in the delivery call and in whether a log line is written. Both send
	/// icon_wild to the same node.
	/// </summary>
	public void reel_0icon_1_0_icon_wild_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_0 icon_wild");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
		}
		else
		{
			_reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}
	}
	
	/// <summary>
	/// This sends icon_wild_4 to _reel_0icon_1_0 through MarshalAsync with Game.
	/// </summary>
	public void reel_0icon_1_0_icon_wild_4()
	{
		Log.Info("Sending event reel_0icon_1_0 icon_wild_4");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
	}
	
	public void reel_0icon_1_0_icon_wild_4_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_0 icon_wild_4");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
		}
		else
		{
			// This sends the event directly on the caller's thread with no log entry.
			_reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}
	}
	
	public void reel_0icon_1_0_icon_wild_5()
	{
		Log.Info("Sending event reel_0icon_1_0 icon_wild_5");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
	}
	
	public void reel_0icon_1_0_icon_wild_5_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_0 icon_wild_5");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
		}
		else
		{
			_reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}
	}
	
	/// <summary>
	/// This sends icon_wild_2 to _reel_0icon_1_0. Its body matches the other MarshalAsync methods
	/// except for the field and the string.
	/// </summary>
	public void reel_0icon_1_0_icon_wild_2()
	{
		Log.Info("Sending event reel_0icon_1_0 icon_wild_2");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
	}
	
	public void reel_0icon_1_0_icon_wild_2_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_0 icon_wild_2");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
		}
		else
		{
			_reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}
	}
	
	public void reel_0icon_1_0_icon_wild_3()
	{
		Log.Info("Sending event reel_0icon_1_0 icon_wild_3");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
	}
	
	public void reel_0icon_1_0_icon_wild_3_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_0 icon_wild_3");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
		}
		else
		{
			_reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
	}
	
	/// <summary>
	/// Logs first, then sends icon_empty to _reel_0icon_1_0 through MarshalAsync.
	/// </summary>
	public void reel_0icon_1_0_icon_empty()
	{
		Log.Info("Sending event reel_0icon_1_0 icon_empty");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
	}
	
	public void reel_0icon_1_0_icon_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_1_0 icon_empty");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
		}
		else
		{
			// In the unlogged direct branch, SendEvent has been called when the method returns.
			_reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}
	}
	
	/// <summary>
	/// The methods for _reel_0icon_0_4 start here. It receives the same six names as the nodes
	/// above, each as a MarshalAsync method and a _Sync method.
	/// </summary>
	public void reel_0icon_0_4_icon_wild()
	{
		Log.Info("Sending event reel_0icon_0_4 icon_wild");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
	}
	
	/// <summary>
	/// If this is called with no argument, the event goes through ContextMarshaller.Marshal with
	/// Game. Passing false sends it at once on the current thread.
	/// </summary>
	public void reel_0icon_0_4_icon_wild_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_4 icon_wild");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
		}
		else
		{
			// This path skips Log.Info, so it leaves no trace of the icon_wild event for this
			// node.
			_reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}
	}
	
	public void reel_0icon_0_4_icon_wild_4()
	{
		Log.Info("Sending event reel_0icon_0_4 icon_wild_4");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
	}
	
	public void reel_0icon_0_4_icon_wild_4_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_4 icon_wild_4");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
		}
		else
		{
			_reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}
	}
	
	/// <summary>
	/// This sends icon_wild_5 to _reel_0icon_0_4. The log line is written before MarshalAsync is
	/// called.
	/// </summary>
	public void reel_0icon_0_4_icon_wild_5()
	{
		Log.Info("Sending event reel_0icon_0_4 icon_wild_5");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
	}
	
	public void reel_0icon_0_4_icon_wild_5_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_4 icon_wild_5");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
		}
		else
		{
			_reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}
	}
	
	public void reel_0icon_0_4_icon_wild_2()
	{
		Log.Info("Sending event reel_0icon_0_4 icon_wild_2");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
	}
	
	/// <summary>
	/// Both branches build a fresh ParamEvent&lt;string&gt;("icon_wild_2"), so the marshalled and
	/// direct paths deliver equal payloads.
	/// </summary>
	public void reel_0icon_0_4_icon_wild_2_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_4 icon_wild_2");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
		}
		else
		{
			_reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}
	}
	
	public void reel_0icon_0_4_icon_wild_3()
	{
		Log.Info("Sending event reel_0icon_0_4 icon_wild_3");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
	}
	
	public void reel_0icon_0_4_icon_wild_3_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_4 icon_wild_3");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
		}
		else
		{
			_reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
	}
	
	/// <summary>
	/// This sends icon_empty to _reel_0icon_0_4 through MarshalAsync.
	/// </summary>
	public void reel_0icon_0_4_icon_empty()
	{
		Log.Info("Sending event reel_0icon_0_4 icon_empty");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
	}
	
	public void reel_0icon_0_4_icon_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_4 icon_empty");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
		}
		else
		{
			_reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}
	}
	
	/// <summary>
	/// The methods for _reel_0icon_0_3 start here, with the same event set and declaration order as
	/// the other nodes.
	/// </summary>
	public void reel_0icon_0_3_icon_wild()
	{
		Log.Info("Sending event reel_0icon_0_3 icon_wild");
		// The delegate captures this, so the field is read when MarshalAsync runs the delegate.
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
	}
	
	public void reel_0icon_0_3_icon_wild_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_3 icon_wild");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
		}
		else
		{
			_reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}
	}
	
	public void reel_0icon_0_3_icon_wild_4()
	{
		Log.Info("Sending event reel_0icon_0_3 icon_wild_4");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
	}
	
	/// <summary>
	/// By default this marshals through Game, and with false it calls SendEvent directly without
	/// logging.
	/// </summary>
	public void reel_0icon_0_3_icon_wild_4_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_3 icon_wild_4");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
		}
		else
		{
			_reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}
	}
	
	public void reel_0icon_0_3_icon_wild_5()
	{
		Log.Info("Sending event reel_0icon_0_3 icon_wild_5");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
	}
	
	public void reel_0icon_0_3_icon_wild_5_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_3 icon_wild_5");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
		}
		else
		{
			_reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}
	}
	
	/// <summary>
	/// It sends icon_wild_2 through MarshalAsync, in the same form as every other plain method.
	/// </summary>
	public void reel_0icon_0_3_icon_wild_2()
	{
		Log.Info("Sending event reel_0icon_0_3 icon_wild_2");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
	}
	
	public void reel_0icon_0_3_icon_wild_2_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_3 icon_wild_2");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
		}
		else
		{
			_reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}
	}
	
	public void reel_0icon_0_3_icon_wild_3()
	{
		Log.Info("Sending event reel_0icon_0_3 icon_wild_3");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
	}
	
	public void reel_0icon_0_3_icon_wild_3_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_3 icon_wild_3");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
		}
		else
		{
			_reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
	}
	
	/// <summary>
	/// It logs and then sends icon_empty to _reel_0icon_0_3 through MarshalAsync.
	/// </summary>
	public void reel_0icon_0_3_icon_empty()
	{
		Log.Info("Sending event reel_0icon_0_3 icon_empty");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
	}
	
	public void reel_0icon_0_3_icon_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_3 icon_empty");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
		}
		else
		{
			// This is a direct unlogged call on the caller's thread.
			_reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}
	}
	
	/// <summary>
	/// The methods for _reel_0icon_0_2 start here, and this is the last node in the class. It
	/// receives the same six event names as the others.
	/// </summary>
	public void reel_0icon_0_2_icon_wild()
	{
		Log.Info("Sending event reel_0icon_0_2 icon_wild");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
	}
	
	public void reel_0icon_0_2_icon_wild_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_2 icon_wild");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); });
		}
		else
		{
			_reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}
	}
	
	public void reel_0icon_0_2_icon_wild_4()
	{
		Log.Info("Sending event reel_0icon_0_2 icon_wild_4");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
	}
	
	/// <summary>
	/// The two branches differ only in the delivery mechanism and in logging. The event name
	/// icon_wild_4 and the target node are the same in both.
	/// </summary>
	public void reel_0icon_0_2_icon_wild_4_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_2 icon_wild_4");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); });
		}
		else
		{
			_reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}
	}
	
	public void reel_0icon_0_2_icon_wild_5()
	{
		Log.Info("Sending event reel_0icon_0_2 icon_wild_5");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
	}
	
	public void reel_0icon_0_2_icon_wild_5_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_2 icon_wild_5");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); });
		}
		else
		{
			_reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}
	}
	
	/// <summary>
	/// This sends icon_wild_2 to _reel_0icon_0_2, with the log written before MarshalAsync is
	/// called.
	/// </summary>
	public void reel_0icon_0_2_icon_wild_2()
	{
		Log.Info("Sending event reel_0icon_0_2 icon_wild_2");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
	}
	
	public void reel_0icon_0_2_icon_wild_2_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_2 icon_wild_2");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); });
		}
		else
		{
			_reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}
	}
	
	public void reel_0icon_0_2_icon_wild_3()
	{
		Log.Info("Sending event reel_0icon_0_2 icon_wild_3");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
	}
	
	public void reel_0icon_0_2_icon_wild_3_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_2 icon_wild_3");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); });
		}
		else
		{
			_reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
	}
	
	/// <summary>
	/// It sends icon_empty to _reel_0icon_0_2 through MarshalAsync. This is the last plain method
	/// in the class.
	/// </summary>
	public void reel_0icon_0_2_icon_empty()
	{
		Log.Info("Sending event reel_0icon_0_2 icon_empty");
		ContextMarshaller.MarshalAsync(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
	}
	
	/// <summary>
	/// This is the last _Sync method. It follows the same pattern: Marshal with Game by default, or
	/// a direct unlogged SendEvent when marshal is false.
	/// </summary>
	public void reel_0icon_0_2_icon_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event reel_0icon_0_2 icon_empty");
			ContextMarshaller.Marshal(Game, delegate () { _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); });
		}
		else
		{
			// SendEvent runs on the calling thread before this method returns.
			_reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}
	}
	
}
}
