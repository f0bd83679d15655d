/*
 * Drives the look of four suit line nodes and four suit A dot nodes by sending fixed string
 * events, each wrapped in a new ParamEvent<string>, to the node's StateMachine. Most events have
 * two entry points. A plain method logs the event and then hands a lambda to
 * ContextMarshaller.MarshalAsync along with this.Game. A _Sync method takes a marshal flag, true
 * by default, that chooses between ContextMarshaller.Marshal and a direct SendEvent on the calling
 * thread. None of these methods keeps state of its own; the node fields are read only when a send
 * actually runs.
 */
using Pulse.Scene;
using Newtonsoft.Json;
using Pulse.Events;
using MetroLog;
using Pulse;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Called with no argument, marshal is true, so this method logs and routes the send
		/// through ContextMarshaller.Marshal with this.Game. Passing false skips both the log and
		/// ContextMarshaller and calls SendEvent on whatever thread invoked this method.
		/// </summary>
		public void Line_Diamonds_lineVertical_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Diamonds lineVertical_hide");
				// The lambda reads this._line_Diamonds when it executes, not when this method is
				// entered, so if the field is reassigned in between, the newer node receives the
				// event.
				ContextMarshaller.Marshal(this.Game, () => this._line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide")));
			} else {
				// No Log.Info on this branch: a direct send leaves no log entry, unlike both
				// marshalled paths.
				_line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide"));
			}
		} 
		/// <summary>
		/// Plain variant. The log line is written before MarshalAsync is even called, so it records
		/// that the event was requested, not that the state machine has handled it.
		/// </summary>
		public void Line_Hearts_lineVertical_show()
		{
			Log.Info("Sending event Line_Hearts lineVertical_show");
			// The ParamEvent<string> is constructed inside the lambda, so each run builds its own
			// event instance and no two calls share one.
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show")));
		} 
		/// <summary>
		/// Same event string as Line_Hearts_lineVertical_show, but the caller picks the route:
		/// Marshal when marshal is true, a direct SendEvent when it is false.
		/// </summary>
		public void Line_Hearts_lineVertical_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Hearts lineVertical_show");
				ContextMarshaller.Marshal(this.Game, () => this._line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show")));
			} else {
				_line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show"));
			}
		} 
		/// <summary>
		/// lineVertical_show_static is a separate string from lineVertical_show. Which transition
		/// either one triggers is decided by the _line_Hearts state machine, not by anything in
		/// this method.
		/// </summary>
		public void Line_Hearts_lineVertical_show_static()
		{
			Log.Info("Sending event Line_Hearts lineVertical_show_static");
			// The event string must match the log text character for character for log searches to
			// line up; both are literal copies here, so a change to one needs the same change to
			// the other.
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static")));
		} 
		/// <summary>
		/// Example: Line_Hearts_lineVertical_show_static_Sync() logs "Sending event Line_Hearts
		/// lineVertical_show_static" and calls Marshal, while
		/// Line_Hearts_lineVertical_show_static_Sync(false) sends the same event with no log line.
		/// </summary>
		public void Line_Hearts_lineVertical_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Hearts lineVertical_show_static");
				ContextMarshaller.Marshal(this.Game, () => this._line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static")));
			} else {
				_line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static"));
			}
		} 
		/// <summary>
		/// Sends lineVertical_hide to the Hearts line, the counterpart of the two show events
		/// above.
		/// </summary>
		public void Line_Hearts_lineVertical_hide()
		{
			Log.Info("Sending event Line_Hearts lineVertical_hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide")));
		} 
		/// <summary>
		/// With marshal true this branch matches Line_Hearts_lineVertical_hide in its log text and
		/// event; the only difference is Marshal instead of MarshalAsync.
		/// </summary>
		public void Line_Hearts_lineVertical_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Hearts lineVertical_hide");
				ContextMarshaller.Marshal(this.Game, () => this._line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide")));
			} else {
				// The direct branch sends exactly the same event string as the marshalled one, so
				// the flag changes only the calling path and the logging, never what the node
				// receives.
				_line_Hearts.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide"));
			}
		} 
		/// <summary>
		/// The Clubs line methods follow the Hearts ones exactly; only the target field _line_Clubs
		/// and the node name in the log text differ.
		/// </summary>
		public void Line_Clubs_lineVertical_show()
		{
			Log.Info("Sending event Line_Clubs lineVertical_show");
			// this.Game is passed on every marshalled call, so the game instance must be set
			// before any of these methods run through the marshalled paths.
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show")));
		} 
		public void Line_Clubs_lineVertical_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Clubs lineVertical_show");
				ContextMarshaller.Marshal(this.Game, () => this._line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show")));
			} else {
				_line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show"));
			}
		} 
		/// <summary>
		/// Static show for the Clubs line, sent as its own event string and not as a parameter of
		/// lineVertical_show.
		/// </summary>
		public void Line_Clubs_lineVertical_show_static()
		{
			Log.Info("Sending event Line_Clubs lineVertical_show_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static")));
		} 
		/// <summary>
		/// Default marshal = true makes a bare call go through Marshal; callers that want the
		/// direct send must pass false explicitly.
		/// </summary>
		public void Line_Clubs_lineVertical_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Clubs lineVertical_show_static");
				ContextMarshaller.Marshal(this.Game, () => this._line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static")));
			} else {
				_line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static"));
			}
		} 
		/// <summary>
		/// Hide for the Clubs line. It has the same shape as the show methods, so adding another
		/// line event means copying this pair and changing the literal in both the log and the
		/// ParamEvent.
		/// </summary>
		public void Line_Clubs_lineVertical_hide()
		{
			Log.Info("Sending event Line_Clubs lineVertical_hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide")));
		} 
		/// <summary>
		/// Two calls with marshal false, for example lineVertical_show then lineVertical_hide,
		/// reach SendEvent in the order they are made on this thread, because nothing sits between
		/// the caller and the state machine.
		/// </summary>
		public void Line_Clubs_lineVertical_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Clubs lineVertical_hide");
				ContextMarshaller.Marshal(this.Game, () => this._line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide")));
			} else {
				_line_Clubs.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide"));
			}
		} 
		/// <summary>
		/// Spades line events, targeting _line_Spades; the log prefix "Sending event Line_Spades"
		/// identifies this node in the output.
		/// </summary>
		public void Line_Spades_lineVertical_show()
		{
			Log.Info("Sending event Line_Spades lineVertical_show");
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show")));
		} 
		public void Line_Spades_lineVertical_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Spades lineVertical_show");
				ContextMarshaller.Marshal(this.Game, () => this._line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show")));
			} else {
				_line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show"));
			}
		} 
		/// <summary>
		/// Static show for the Spades line, with the same literal used by the Hearts and Clubs
		/// static methods, so every line state machine is expected to recognise the same event
		/// names.
		/// </summary>
		public void Line_Spades_lineVertical_show_static()
		{
			Log.Info("Sending event Line_Spades lineVertical_show_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static")));
		} 
		public void Line_Spades_lineVertical_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Spades lineVertical_show_static");
				// The closure captures this, so the whole view stays reachable until the
				// marshalled delegate has run.
				ContextMarshaller.Marshal(this.Game, () => this._line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static")));
			} else {
				_line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static"));
			}
		} 
		/// <summary>
		/// Plain hide for the Spades line, queued through MarshalAsync after the log line.
		/// </summary>
		public void Line_Spades_lineVertical_hide()
		{
			Log.Info("Sending event Line_Spades lineVertical_hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide")));
		} 
		/// <summary>
		/// This is the last line-node method; from here on the events go to the dot nodes.
		/// </summary>
		public void Line_Spades_lineVertical_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Spades lineVertical_hide");
				ContextMarshaller.Marshal(this.Game, () => this._line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide")));
			} else {
				_line_Spades.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide"));
			}
		} 
		/// <summary>
		/// The dot methods target the _dot_&lt;suit&gt;_A nodes and use different event names.
		/// Diamonds, Hearts and Clubs each accept dot_hide, dot_basic, dot_silver, gift_basic and
		/// gift_active, plus _static forms of dot_silver and gift_active.
		/// </summary>
		public void dot_Diamonds_A_dot_hide()
		{
			Log.Info("Sending event dot_Diamonds_A dot_hide");
			// The log message format is "Sending event <node> <event>", so the node name and the
			// event name can each be searched for on their own.
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		} 
		/// <summary>
		/// The marshal flag works just as it does for the line nodes. True logs and calls Marshal,
		/// and false sends directly and silently.
		/// </summary>
		public void dot_Diamonds_A_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_A dot_hide");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			} else {
				_dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		} 
		/// <summary>
		/// dot_silver_static is sent as a distinct string from dot_silver. Whether it skips an
		/// animation is up to the dot's state machine, which this code does not inspect.
		/// </summary>
		public void dot_Diamonds_A_dot_silver_static()
		{
			Log.Info("Sending event dot_Diamonds_A dot_silver_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		} 
		public void dot_Diamonds_A_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_A dot_silver_static");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			} else {
				_dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		} 
		public void dot_Diamonds_A_gift_active_static()
		{
			Log.Info("Sending event dot_Diamonds_A gift_active_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
		} 
		/// <summary>
		/// Sync form of gift_active_static. Choosing marshal false means the event reaches
		/// _dot_Diamonds_A before this method returns, since SendEvent is called inline.
		/// </summary>
		public void dot_Diamonds_A_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_A gift_active_static");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
			} else {
				_dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		} 
		/// <summary>
		/// Non-static dot_silver for the Diamonds dot. It is a separate method from the static
		/// form, so callers choose the variant by method name, not by argument.
		/// </summary>
		public void dot_Diamonds_A_dot_silver()
		{
			Log.Info("Sending event dot_Diamonds_A dot_silver");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		} 
		public void dot_Diamonds_A_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_A dot_silver");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			} else {
				_dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		} 
		/// <summary>
		/// gift_active for the Diamonds dot. The gift and dot event families go to the same state
		/// machine, so a later event of either family follows whatever state the earlier one left.
		/// </summary>
		public void dot_Diamonds_A_gift_active()
		{
			Log.Info("Sending event dot_Diamonds_A gift_active");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		} 
		public void dot_Diamonds_A_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_A gift_active");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			} else {
				_dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		} 
		/// <summary>
		/// gift_basic completes the gift family for Diamonds: basic, active, and active_static.
		/// </summary>
		public void dot_Diamonds_A_gift_basic()
		{
			Log.Info("Sending event dot_Diamonds_A gift_basic");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		} 
		public void dot_Diamonds_A_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_A gift_basic");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			} else {
				_dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		} 
		/// <summary>
		/// dot_basic is the plain dot event for Diamonds, alongside dot_hide and the silver pair.
		/// </summary>
		public void dot_Diamonds_A_dot_basic()
		{
			Log.Info("Sending event dot_Diamonds_A dot_basic");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		} 
		/// <summary>
		/// The last Diamonds dot method. Every Diamonds dot event is reachable through both a plain
		/// and a _Sync method.
		/// </summary>
		public void dot_Diamonds_A_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_A dot_basic");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			} else {
				_dot_Diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		} 
		/// <summary>
		/// The Hearts dot methods mirror the Diamonds set one for one, with _dot_Hearts_A as the
		/// target and "dot_Hearts_A" in the log text.
		/// </summary>
		public void dot_Hearts_A_dot_hide()
		{
			Log.Info("Sending event dot_Hearts_A dot_hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		} 
		/// <summary>
		/// With marshal false, dot_hide goes straight to _dot_Hearts_A; a dot hidden this way
		/// leaves no "Sending event" line to trace it by.
		/// </summary>
		public void dot_Hearts_A_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_A dot_hide");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			} else {
				_dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		} 
		/// <summary>
		/// Static silver for the Hearts dot, routed through MarshalAsync like every plain method.
		/// </summary>
		public void dot_Hearts_A_dot_silver_static()
		{
			Log.Info("Sending event dot_Hearts_A dot_silver_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		} 
		public void dot_Hearts_A_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_A dot_silver_static");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			} else {
				_dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		} 
		/// <summary>
		/// gift_active_static for Hearts. The string is repeated literally in the log and the
		/// event, so both must be renamed together.
		/// </summary>
		public void dot_Hearts_A_gift_active_static()
		{
			Log.Info("Sending event dot_Hearts_A gift_active_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
		} 
		public void dot_Hearts_A_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_A gift_active_static");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
			} else {
				_dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		} 
		public void dot_Hearts_A_dot_silver()
		{
			Log.Info("Sending event dot_Hearts_A dot_silver");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		} 
		public void dot_Hearts_A_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_A dot_silver");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			} else {
				_dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		} 
		/// <summary>
		/// gift_active for Hearts, sent to the same state machine as the dot_* events above.
		/// </summary>
		public void dot_Hearts_A_gift_active()
		{
			Log.Info("Sending event dot_Hearts_A gift_active");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		} 
		public void dot_Hearts_A_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_A gift_active");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			} else {
				_dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		} 
		/// <summary>
		/// gift_basic for Hearts.
		/// </summary>
		public void dot_Hearts_A_gift_basic()
		{
			Log.Info("Sending event dot_Hearts_A gift_basic");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		} 
		public void dot_Hearts_A_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_A gift_basic");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			} else {
				_dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		} 
		/// <summary>
		/// dot_basic for Hearts, the last event in the Hearts dot set.
		/// </summary>
		public void dot_Hearts_A_dot_basic()
		{
			Log.Info("Sending event dot_Hearts_A dot_basic");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		} 
		public void dot_Hearts_A_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_A dot_basic");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			} else {
				_dot_Hearts_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		} 
		/// <summary>
		/// The Clubs dot methods repeat the same seven events again, now against _dot_Clubs_A.
		/// </summary>
		public void dot_Clubs_A_dot_hide()
		{
			Log.Info("Sending event dot_Clubs_A dot_hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		} 
		/// <summary>
		/// Example: dot_Clubs_A_dot_hide_Sync(true) logs "Sending event dot_Clubs_A dot_hide" and
		/// calls Marshal, while dot_Clubs_A_dot_hide_Sync(false) only calls SendEvent.
		/// </summary>
		public void dot_Clubs_A_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_A dot_hide");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			} else {
				_dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		} 
		/// <summary>
		/// Static silver for the Clubs dot.
		/// </summary>
		public void dot_Clubs_A_dot_silver_static()
		{
			Log.Info("Sending event dot_Clubs_A dot_silver_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		} 
		public void dot_Clubs_A_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_A dot_silver_static");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			} else {
				_dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		} 
		/// <summary>
		/// gift_active_static for Clubs.
		/// </summary>
		public void dot_Clubs_A_gift_active_static()
		{
			Log.Info("Sending event dot_Clubs_A gift_active_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
		} 
		public void dot_Clubs_A_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_A gift_active_static");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
			} else {
				_dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		} 
		/// <summary>
		/// dot_silver for Clubs.
		/// </summary>
		public void dot_Clubs_A_dot_silver()
		{
			Log.Info("Sending event dot_Clubs_A dot_silver");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		} 
		public void dot_Clubs_A_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_A dot_silver");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			} else {
				_dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		} 
		/// <summary>
		/// gift_active for Clubs.
		/// </summary>
		public void dot_Clubs_A_gift_active()
		{
			Log.Info("Sending event dot_Clubs_A gift_active");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		} 
		public void dot_Clubs_A_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_A gift_active");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			} else {
				_dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		} 
		/// <summary>
		/// gift_basic for Clubs.
		/// </summary>
		public void dot_Clubs_A_gift_basic()
		{
			Log.Info("Sending event dot_Clubs_A gift_basic");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		} 
		public void dot_Clubs_A_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_A gift_basic");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			} else {
				_dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		} 
		/// <summary>
		/// dot_basic for Clubs, routed through MarshalAsync.
		/// </summary>
		public void dot_Clubs_A_dot_basic()
		{
			Log.Info("Sending event dot_Clubs_A dot_basic");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		} 
		public void dot_Clubs_A_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_A dot_basic");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			} else {
				_dot_Clubs_A.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		} 
		/// <summary>
		/// The Spades dot methods target _dot_Spades_A and offer dot_hide and dot_silver_static,
		/// each in a plain and a _Sync form.
		/// </summary>
		public void dot_Spades_A_dot_hide()
		{
			Log.Info("Sending event dot_Spades_A dot_hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Spades_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		} 
		/// <summary>
		/// dot_hide for the Spades dot, with the usual marshal switch: Marshal when true, an inline
		/// SendEvent when false.
		/// </summary>
		public void dot_Spades_A_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_A dot_hide");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			} else {
				_dot_Spades_A.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		} 
		/// <summary>
		/// Static silver for the Spades dot, queued through MarshalAsync after logging "Sending
		/// event dot_Spades_A dot_silver_static".
		/// </summary>
		public void dot_Spades_A_dot_silver_static()
		{
			Log.Info("Sending event dot_Spades_A dot_silver_static");
			ContextMarshaller.MarshalAsync(this.Game, () => this._dot_Spades_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		} 
		/// <summary>
		/// The final method. With marshal false, the event is delivered inline and nothing is
		/// logged, the same as every other _Sync method.
		/// </summary>
		public void dot_Spades_A_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_A dot_silver_static");
				ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			} else {
				_dot_Spades_A.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		} 
	} // WarViewBase
} // namespace Solrivex.FeaturePlugins.War.BaseViews
