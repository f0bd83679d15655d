/*
 * Sends string-named events to the state machines of the reel_2icon_* nodes held by
 * BoardGameBoardGameViewBase, with one public method for each pairing of node and event. Most
 * pairings come in two forms. The plain method logs the send and hands it to
 * ContextMarshaller.MarshalAsync together with this.Game. The _Sync method by default logs and
 * uses ContextMarshaller.Marshal instead, and with marshal set to false it calls SendEvent
 * directly. The payload is always a ParamEvent<String> whose value is the event name as a literal,
 * and the only shared state is the reel fields and Game, which come from the rest of the partial
 * class.
 */
using System;
using System.Linq;

using Autofac;

using System.Xml.Serialization;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Newtonsoft.Json;
using Pulse.Json;


namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGameBoardGameViewBase : Node
	{
		/// <summary>
		/// Sends icon_wild_4 to _reel_2icon_2_4 through the asynchronous path. The method does not
		/// keep whatever MarshalAsync returns, so the caller gets no signal of when, or whether,
		/// the state machine handled the event.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_4 ()
		{
			// The log line is written before marshalling, so it records that a send was requested,
			// not that it was delivered. String.Concat joins four literals here, giving "Sending
			// event reel_2icon_2_4 icon_wild_4".
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_4"));
			// The lambda reads _reel_2icon_2_4 and builds the ParamEvent only when it runs. It
			// therefore uses whichever node the field holds at that moment, not the one it held
			// when this method was called.
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
		}

		/// <summary>
		/// The synchronous form of the method above. With the default marshal = true it goes
		/// through ContextMarshaller.Marshal rather than MarshalAsync. With false it skips
		/// ContextMarshaller entirely and sends on the calling thread.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_4_Sync (bool marshal = true)
		{
			if (marshal) {
				// The node and event names in the log text are separate literals, not derived from
				// the field or the payload. If either is renamed, this message must be edited by
				// hand to stay accurate.
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_4"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
			} else {
				// This branch writes no log entry, so sends made with marshal = false never appear
				// in the "Sending event" trace.
				this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4"));
			}
		}
		/// <summary>
		/// Sends icon_wild_5 to the same node in the same way, logging "Sending event
		/// reel_2icon_2_4 icon_wild_5" first.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_5 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_5"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
		}

		/// <summary>
		/// Both branches deliver an identical ParamEvent carrying "icon_wild_5". They differ only
		/// in whether a log line is written and whether ContextMarshaller carries out the call.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_5_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_5"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
			} else {
				this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5"));
			}
		}
		/// <summary>
		/// Sends icon_wild_2 to _reel_2icon_2_4. A new ParamEvent is built on every call, so
		/// repeated calls send separate event objects with equal values.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_2 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_2"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
		}

		/// <summary>
		/// Synchronous form of the icon_wild_2 send. The marshal flag is the only input, and it
		/// picks between the logged Marshal route and the direct, unlogged SendEvent.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_2_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_2"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
			} else {
				this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2"));
			}
		}
		/// <summary>
		/// Sends icon_wild_3 to _reel_2icon_2_4 asynchronously. Nothing here checks the node's
		/// current state before sending, so whether the event is acted on is up to its state
		/// machine.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_3 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_3"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
		}

		/// <summary>
		/// Synchronous icon_wild_3 send for _reel_2icon_2_4. With marshal true the same text is
		/// logged as in the async form.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_3_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_wild_3"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
			} else {
				this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3"));
			}
		}
		/// <summary>
		/// icon_empty goes out through the same mechanism as the wild events. Its string value,
		/// "icon_empty", is what the receiving state machine sees.
		/// </summary>
		public void reel_2icon_2_4_icon_empty ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_empty"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
		}

		/// <summary>
		/// Synchronous icon_empty send for _reel_2icon_2_4. Passing false sends at once, with no
		/// log and no ContextMarshaller.
		/// </summary>
		public void reel_2icon_2_4_icon_empty_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_4", " ", "icon_empty"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
			} else {
				this._reel_2icon_2_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty"));
			}
		}
		/// <summary>
		/// The target switches to _reel_2icon_2_3 from here. This group begins with the plain
		/// "icon_wild" value, which has no numeric suffix, and logs "Sending event reel_2icon_2_3
		/// icon_wild".
		/// </summary>
		public void reel_2icon_2_3_icon_wild ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
		}

		/// <summary>
		/// Synchronous icon_wild send for _reel_2icon_2_3. Like every _Sync method here, it
		/// defaults to marshalling through this.Game.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
			} else {
				this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild"));
			}
		}
		/// <summary>
		/// Sends icon_wild_4 to _reel_2icon_2_3 and logs before queueing.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_4 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_4"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
		}

		/// <summary>
		/// Synchronous icon_wild_4 send for _reel_2icon_2_3. Apart from the field and the literals,
		/// the body matches the one for _reel_2icon_2_4.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_4_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_4"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
			} else {
				this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4"));
			}
		}
		/// <summary>
		/// Sends icon_wild_5 to _reel_2icon_2_3 through MarshalAsync.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_5 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_5"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
		}

		/// <summary>
		/// Synchronous icon_wild_5 send for _reel_2icon_2_3.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_5_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_5"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
			} else {
				this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5"));
			}
		}
		/// <summary>
		/// Sends icon_wild_2 to _reel_2icon_2_3. The field is read inside the lambda, so the node
		/// is resolved when the delegate runs.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_2 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_2"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
		}

		/// <summary>
		/// Synchronous icon_wild_2 send for _reel_2icon_2_3. The flag chooses logged marshalling or
		/// a direct call.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_2_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_2"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
			} else {
				this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2"));
			}
		}
		/// <summary>
		/// Sends icon_wild_3 to _reel_2icon_2_3 asynchronously.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_3 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_3"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
		}

		/// <summary>
		/// Synchronous icon_wild_3 send for _reel_2icon_2_3.
		/// </summary>
		public void reel_2icon_2_3_icon_wild_3_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_wild_3"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
			} else {
				this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3"));
			}
		}
		/// <summary>
		/// Sends icon_empty to _reel_2icon_2_3, logging "Sending event reel_2icon_2_3 icon_empty".
		/// </summary>
		public void reel_2icon_2_3_icon_empty ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_empty"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
		}

		/// <summary>
		/// Synchronous icon_empty send for _reel_2icon_2_3.
		/// </summary>
		public void reel_2icon_2_3_icon_empty_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_3", " ", "icon_empty"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
			} else {
				this._reel_2icon_2_3.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty"));
			}
		}
		/// <summary>
		/// The target switches to _reel_2icon_2_2. This group covers icon_wild, icon_wild_2 to
		/// icon_wild_5 and icon_empty, each in an async and a _Sync form.
		/// </summary>
		public void reel_2icon_2_2_icon_wild ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
		}

		/// <summary>
		/// Synchronous icon_wild send for _reel_2icon_2_2. With marshal true the send happens
		/// inside ContextMarshaller.Marshal.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
			} else {
				this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild"));
			}
		}
		/// <summary>
		/// Sends icon_wild_4 to _reel_2icon_2_2 asynchronously.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_4 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_4"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
		}

		/// <summary>
		/// Synchronous icon_wild_4 send for _reel_2icon_2_2.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_4_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_4"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
			} else {
				this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4"));
			}
		}
		/// <summary>
		/// Sends icon_wild_5 to _reel_2icon_2_2, logging first.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_5 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_5"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
		}

		/// <summary>
		/// Synchronous icon_wild_5 send for _reel_2icon_2_2.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_5_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_5"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
			} else {
				this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5"));
			}
		}
		/// <summary>
		/// Sends icon_wild_2 to _reel_2icon_2_2 through MarshalAsync.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_2 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_2"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
		}

		/// <summary>
		/// Synchronous icon_wild_2 send for _reel_2icon_2_2.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_2_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_2"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
			} else {
				this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2"));
			}
		}
		/// <summary>
		/// Sends icon_wild_3 to _reel_2icon_2_2.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_3 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_3"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
		}

		/// <summary>
		/// Synchronous icon_wild_3 send for _reel_2icon_2_2.
		/// </summary>
		public void reel_2icon_2_2_icon_wild_3_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_wild_3"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
			} else {
				this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3"));
			}
		}
		/// <summary>
		/// Sends icon_empty to _reel_2icon_2_2, producing the log text "Sending event
		/// reel_2icon_2_2 icon_empty".
		/// </summary>
		public void reel_2icon_2_2_icon_empty ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_empty"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
		}

		/// <summary>
		/// Synchronous icon_empty send for _reel_2icon_2_2.
		/// </summary>
		public void reel_2icon_2_2_icon_empty_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_2", " ", "icon_empty"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
			} else {
				this._reel_2icon_2_2.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty"));
			}
		}
		/// <summary>
		/// The target switches to _reel_2icon_2_1 and the same six events follow, starting with
		/// plain icon_wild.
		/// </summary>
		public void reel_2icon_2_1_icon_wild ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
		}

		/// <summary>
		/// Synchronous icon_wild send for _reel_2icon_2_1. Passing false gives an unlogged direct
		/// SendEvent.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
			} else {
				this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild"));
			}
		}
		/// <summary>
		/// Sends icon_wild_4 to _reel_2icon_2_1 asynchronously.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_4 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_4"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
		}

		/// <summary>
		/// Synchronous icon_wild_4 send for _reel_2icon_2_1.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_4_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_4"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
			} else {
				this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4"));
			}
		}
		/// <summary>
		/// Sends icon_wild_5 to _reel_2icon_2_1.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_5 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_5"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
		}

		/// <summary>
		/// Synchronous icon_wild_5 send for _reel_2icon_2_1.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_5_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_5"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
			} else {
				this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5"));
			}
		}
		/// <summary>
		/// Sends icon_wild_2 to _reel_2icon_2_1 through MarshalAsync.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_2 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_2"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
		}

		/// <summary>
		/// Synchronous icon_wild_2 send for _reel_2icon_2_1.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_2_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_2"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
			} else {
				this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2"));
			}
		}
		/// <summary>
		/// Sends icon_wild_3 to _reel_2icon_2_1.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_3 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_3"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
		}

		/// <summary>
		/// Synchronous icon_wild_3 send for _reel_2icon_2_1.
		/// </summary>
		public void reel_2icon_2_1_icon_wild_3_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_wild_3"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
			} else {
				this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3"));
			}
		}
		/// <summary>
		/// Sends icon_empty to _reel_2icon_2_1, logging "Sending event reel_2icon_2_1 icon_empty".
		/// </summary>
		public void reel_2icon_2_1_icon_empty ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_empty"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
		}

		/// <summary>
		/// Synchronous icon_empty send for _reel_2icon_2_1.
		/// </summary>
		public void reel_2icon_2_1_icon_empty_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_1", " ", "icon_empty"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
			} else {
				this._reel_2icon_2_1.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty"));
			}
		}
		/// <summary>
		/// The target switches to _reel_2icon_2_0, again with icon_wild, icon_wild_2 to icon_wild_5
		/// and icon_empty.
		/// </summary>
		public void reel_2icon_2_0_icon_wild ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
		}

		/// <summary>
		/// Synchronous icon_wild send for _reel_2icon_2_0. With marshal true it logs, and with
		/// false it calls SendEvent directly.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
			} else {
				this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild"));
			}
		}
		/// <summary>
		/// Sends icon_wild_4 to _reel_2icon_2_0 asynchronously.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_4 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_4"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
		}

		/// <summary>
		/// Synchronous icon_wild_4 send for _reel_2icon_2_0.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_4_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_4"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
			} else {
				this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4"));
			}
		}
		/// <summary>
		/// Sends icon_wild_5 to _reel_2icon_2_0.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_5 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_5"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
		}

		/// <summary>
		/// Synchronous icon_wild_5 send for _reel_2icon_2_0.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_5_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_5"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
			} else {
				this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5"));
			}
		}
		/// <summary>
		/// Sends icon_wild_2 to _reel_2icon_2_0 through MarshalAsync.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_2 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_2"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
		}

		/// <summary>
		/// Synchronous icon_wild_2 send for _reel_2icon_2_0.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_2_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_2"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2")));
			} else {
				this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_2"));
			}
		}
		/// <summary>
		/// Sends icon_wild_3 to _reel_2icon_2_0.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_3 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_3"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
		}

		/// <summary>
		/// Synchronous icon_wild_3 send for _reel_2icon_2_0.
		/// </summary>
		public void reel_2icon_2_0_icon_wild_3_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_wild_3"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3")));
			} else {
				this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_3"));
			}
		}
		/// <summary>
		/// Sends icon_empty to _reel_2icon_2_0, logging "Sending event reel_2icon_2_0 icon_empty".
		/// </summary>
		public void reel_2icon_2_0_icon_empty ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_empty"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
		}

		/// <summary>
		/// Synchronous icon_empty send for _reel_2icon_2_0.
		/// </summary>
		public void reel_2icon_2_0_icon_empty_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_2_0", " ", "icon_empty"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty")));
			} else {
				this._reel_2icon_2_0.StateMachine.SendEvent (new ParamEvent<String> ("icon_empty"));
			}
		}
		/// <summary>
		/// The target switches to _reel_2icon_1_4, and sending starts again from plain icon_wild.
		/// The log text is "Sending event reel_2icon_1_4 icon_wild".
		/// </summary>
		public void reel_2icon_1_4_icon_wild ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_1_4", " ", "icon_wild"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_1_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
		}

		/// <summary>
		/// Synchronous icon_wild send for _reel_2icon_1_4, with the same flag-driven choice between
		/// Marshal and a direct call.
		/// </summary>
		public void reel_2icon_1_4_icon_wild_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_1_4", " ", "icon_wild"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_1_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild")));
			} else {
				this._reel_2icon_1_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild"));
			}
		}
		/// <summary>
		/// Sends icon_wild_4 to _reel_2icon_1_4 asynchronously.
		/// </summary>
		public void reel_2icon_1_4_icon_wild_4 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_1_4", " ", "icon_wild_4"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_1_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
		}

		/// <summary>
		/// Synchronous icon_wild_4 send for _reel_2icon_1_4.
		/// </summary>
		public void reel_2icon_1_4_icon_wild_4_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ( String.Concat("Sending event ", "reel_2icon_1_4", " ", "icon_wild_4"));
				ContextMarshaller.Marshal (this.Game, () => this._reel_2icon_1_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4")));
			} else {
				this._reel_2icon_1_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_4"));
			}
		}
		/// <summary>
		/// Asynchronous icon_wild_5 send for _reel_2icon_1_4. It logs "Sending event reel_2icon_1_4
		/// icon_wild_5" and then passes the lambda to ContextMarshaller.MarshalAsync with
		/// this.Game, as the other plain methods do.
		/// </summary>
		public void reel_2icon_1_4_icon_wild_5 ()
		{
			Log.Info ( String.Concat("Sending event ", "reel_2icon_1_4", " ", "icon_wild_5"));
			ContextMarshaller.MarshalAsync (this.Game, () => this._reel_2icon_1_4.StateMachine.SendEvent (new ParamEvent<String> ("icon_wild_5")));
		}
	}
}
