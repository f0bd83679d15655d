/*
 * Sends named string events to the state machines of reel item nodes and of two reel nodes, which
 * are held in fields of this view. Each node and event pair has its own public method. The plain
 * form passes a lambda to Pulse.ContextMarshaller.MarshalAsync with this.Game as the context. The
 * Sync form takes a marshal flag, true by default, that chooses between
 * Pulse.ContextMarshaller.Marshal and a direct SendEvent on the caller's thread. Item nodes take
 * the events text2 and text_1, and the reel nodes take reel_spin and reel_stop.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews.Bonus
{
	/// <summary>
	/// View container with Methods for accessing objects children
	/// </summary>
	public partial class BonusGReelsBonusDoubleViewBase : Node
	{
		/// <summary>
		/// The marshal flag picks the path. When true, a log entry is written and the send goes
		/// through Marshal with this.Game. When false, SendEvent runs on whatever thread called
		/// this method, no marshaller is involved and no log entry is written.
		/// </summary>
		public void Reel_3ItemStates_0_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_0 text2");
				// The lambda captures this, so _reel_3ItemStates_0 is read when Marshal invokes
				// the lambda, not when this method is entered; if the field is reassigned in
				// between, the newer node receives the event.
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				// A new ParamEvent<string> is built here just as in the marshalled branch, so both
				// branches deliver the same payload, "text2".
				_reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// The log entry is written before the send is queued, so it appears even though the event
		/// only reaches the state machine once MarshalAsync runs the lambda.
		/// </summary>
		public void Reel_3ItemStates_0_text_1()
		{
			Log.Info(@"Sending event Reel_3ItemStates_0 text_1");
			// The string is the only thing that identifies the event, and "text_1" differs from
			// "text2" by its underscore as well as its digit, so the two names are not
			// interchangeable.
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Same two-branch pattern as the text2 Sync method above, applied to the "text_1" event on
		/// the same item node.
		/// </summary>
		public void Reel_3ItemStates_0_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_0 text_1");
				// The marshalled log text matches the async method's log text word for word, so
				// the log alone cannot tell which of the two was called.
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				// This unmarshalled branch is the only path in this method that touches the state
				// machine without going through this.Game's marshaller.
				_reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Targets the _reel_3ItemStates_1 field rather than index 0; the event name and the
		/// MarshalAsync call are unchanged.
		/// </summary>
		public void Reel_3ItemStates_1_text2()
		{
			Log.Info(@"Sending event Reel_3ItemStates_1 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// When marshal is omitted it defaults to true, so a bare call goes through Marshal and not
		/// the direct branch.
		/// </summary>
		public void Reel_3ItemStates_1_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_1 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				// Direct send to _reel_3ItemStates_1, with no log entry, when marshal is false.
				_reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_3ItemStates_1 through MarshalAsync, reading the field only
		/// when the lambda runs.
		/// </summary>
		public void Reel_3ItemStates_1_text_1()
		{
			Log.Info(@"Sending event Reel_3ItemStates_1 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// For a given node, this method and the async text_1 method differ only in the marshaller
		/// call used, unless false is passed, in which case the marshaller is skipped.
		/// </summary>
		public void Reel_3ItemStates_1_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_1 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// The index in each method name matches the field it reads: this one sends to
		/// _reel_3ItemStates_2.
		/// </summary>
		public void Reel_3ItemStates_2_text2()
		{
			Log.Info(@"Sending event Reel_3ItemStates_2 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// The two branches build separate ParamEvent instances, so no event object is shared
		/// between calls.
		/// </summary>
		public void Reel_3ItemStates_2_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_2 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Sends "text_1" to _reel_3ItemStates_2 through MarshalAsync after logging the node and
		/// event name.
		/// </summary>
		public void Reel_3ItemStates_2_text_1()
		{
			Log.Info(@"Sending event Reel_3ItemStates_2 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Passing false here runs SendEvent for _reel_3ItemStates_2 on the caller's thread.
		/// </summary>
		public void Reel_3ItemStates_2_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_2 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// The methods are ordered 0, 1, 2, 4, 5, 3, 6 by item index, so look each one up by name
		/// rather than by position; this one serves index 4.
		/// </summary>
		public void Reel_3ItemStates_4_text2()
		{
			Log.Info(@"Sending event Reel_3ItemStates_4 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for item 4, with the same marshal default and the same logging rule as the
		/// other Sync methods.
		/// </summary>
		public void Reel_3ItemStates_4_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_4 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_3ItemStates_4 through MarshalAsync with this.Game.
		/// </summary>
		public void Reel_3ItemStates_4_text_1()
		{
			Log.Info(@"Sending event Reel_3ItemStates_4 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// With marshal false, item 4 receives "text_1" directly and no log entry is written.
		/// </summary>
		public void Reel_3ItemStates_4_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_4 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Sends "text2" to _reel_3ItemStates_5 through MarshalAsync.
		/// </summary>
		public void Reel_3ItemStates_5_text2()
		{
			Log.Info(@"Sending event Reel_3ItemStates_5 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for item 5; true goes through Marshal, false calls SendEvent directly.
		/// </summary>
		public void Reel_3ItemStates_5_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_5 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_3ItemStates_5; the field is read inside the lambda, not at
		/// call time.
		/// </summary>
		public void Reel_3ItemStates_5_text_1()
		{
			Log.Info(@"Sending event Reel_3ItemStates_5 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for item 5, following the same branch rules as the other Sync methods.
		/// </summary>
		public void Reel_3ItemStates_5_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_5 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Item index 3 comes after 5 in this file; this method sends "text2" to
		/// _reel_3ItemStates_3 through MarshalAsync.
		/// </summary>
		public void Reel_3ItemStates_3_text2()
		{
			Log.Info(@"Sending event Reel_3ItemStates_3 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for item 3. Only the marshal true branch writes to the log.
		/// </summary>
		public void Reel_3ItemStates_3_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_3 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_3ItemStates_3 through MarshalAsync with this.Game as context.
		/// </summary>
		public void Reel_3ItemStates_3_text_1()
		{
			Log.Info(@"Sending event Reel_3ItemStates_3 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for item 3, either through Marshal or directly depending on the flag.
		/// </summary>
		public void Reel_3ItemStates_3_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_3 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Index 6 is the highest item index used for the _reel_3ItemStates fields in this file;
		/// this method sends "text2" to it asynchronously.
		/// </summary>
		public void Reel_3ItemStates_6_text2()
		{
			Log.Info(@"Sending event Reel_3ItemStates_6 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for item 6, defaulting to the marshalled branch.
		/// </summary>
		public void Reel_3ItemStates_6_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_6 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_3ItemStates_6 through MarshalAsync.
		/// </summary>
		public void Reel_3ItemStates_6_text_1()
		{
			Log.Info(@"Sending event Reel_3ItemStates_6 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for item 6, the last item-state method in this group.
		/// </summary>
		public void Reel_3ItemStates_6_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_3ItemStates_6 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Reel-level event: this sends "reel_spin" to the _reel_2 node itself rather than to one
		/// of its item nodes, using the same MarshalAsync pattern.
		/// </summary>
		public void Reel_2_reel_spin()
		{
			Log.Info(@"Sending event Reel_2 reel_spin");
			// Like the item events, "reel_spin" is a plain string matched by the receiving state
			// machine, so spelling and underscore placement must agree with it.
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin")));
		}

		/// <summary>
		/// Sync reel_spin for _reel_2. With marshal false, the spin event is sent on the caller's
		/// thread with no log entry.
		/// </summary>
		public void Reel_2_reel_spin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2 reel_spin");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin")));
			}
			else {
				_reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
			}
		}

		/// <summary>
		/// Sends "reel_stop" to _reel_2 through MarshalAsync. Neither method here enforces any
		/// order between reel_spin and reel_stop.
		/// </summary>
		public void Reel_2_reel_stop()
		{
			Log.Info(@"Sending event Reel_2 reel_stop");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop")));
		}

		/// <summary>
		/// Sync reel_stop for _reel_2, with the same two branches as reel_spin_Sync.
		/// </summary>
		public void Reel_2_reel_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2 reel_stop");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop")));
			}
			else {
				_reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
			}
		}

		/// <summary>
		/// Beginning of the _reel_2ItemStates group, which mirrors the _reel_3ItemStates group: the
		/// same events, the same index order and the same marshalling rules, but different fields.
		/// </summary>
		public void Reel_2ItemStates_0_text2()
		{
			Log.Info(@"Sending event Reel_2ItemStates_0 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for _reel_2ItemStates_0.
		/// </summary>
		public void Reel_2ItemStates_0_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_0 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_2ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_2ItemStates_0 through MarshalAsync.
		/// </summary>
		public void Reel_2ItemStates_0_text_1()
		{
			Log.Info(@"Sending event Reel_2ItemStates_0 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for _reel_2ItemStates_0. Passing false bypasses both the marshaller and the
		/// log.
		/// </summary>
		public void Reel_2ItemStates_0_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_0 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_2ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Sends "text2" to _reel_2ItemStates_1 asynchronously.
		/// </summary>
		public void Reel_2ItemStates_1_text2()
		{
			Log.Info(@"Sending event Reel_2ItemStates_1 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for _reel_2ItemStates_1.
		/// </summary>
		public void Reel_2ItemStates_1_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_1 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_2ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_2ItemStates_1.
		/// </summary>
		public void Reel_2ItemStates_1_text_1()
		{
			Log.Info(@"Sending event Reel_2ItemStates_1 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for _reel_2ItemStates_1.
		/// </summary>
		public void Reel_2ItemStates_1_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_1 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_2ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Sends "text2" to _reel_2ItemStates_2 through MarshalAsync.
		/// </summary>
		public void Reel_2ItemStates_2_text2()
		{
			Log.Info(@"Sending event Reel_2ItemStates_2 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for _reel_2ItemStates_2.
		/// </summary>
		public void Reel_2ItemStates_2_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_2 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_2ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_2ItemStates_2.
		/// </summary>
		public void Reel_2ItemStates_2_text_1()
		{
			Log.Info(@"Sending event Reel_2ItemStates_2 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for _reel_2ItemStates_2.
		/// </summary>
		public void Reel_2ItemStates_2_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_2 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_2ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Item index 4 follows 2, matching the order of the earlier group.
		/// </summary>
		public void Reel_2ItemStates_4_text2()
		{
			Log.Info(@"Sending event Reel_2ItemStates_4 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for _reel_2ItemStates_4.
		/// </summary>
		public void Reel_2ItemStates_4_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_4 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_2ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_2ItemStates_4.
		/// </summary>
		public void Reel_2ItemStates_4_text_1()
		{
			Log.Info(@"Sending event Reel_2ItemStates_4 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for _reel_2ItemStates_4.
		/// </summary>
		public void Reel_2ItemStates_4_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_4 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_2ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Sends "text2" to _reel_2ItemStates_5 asynchronously.
		/// </summary>
		public void Reel_2ItemStates_5_text2()
		{
			Log.Info(@"Sending event Reel_2ItemStates_5 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for _reel_2ItemStates_5.
		/// </summary>
		public void Reel_2ItemStates_5_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_5 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_2ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_2ItemStates_5.
		/// </summary>
		public void Reel_2ItemStates_5_text_1()
		{
			Log.Info(@"Sending event Reel_2ItemStates_5 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for _reel_2ItemStates_5.
		/// </summary>
		public void Reel_2ItemStates_5_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_5 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_2ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Index 3 again comes after 5; this method sends "text2" to _reel_2ItemStates_3.
		/// </summary>
		public void Reel_2ItemStates_3_text2()
		{
			Log.Info(@"Sending event Reel_2ItemStates_3 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for _reel_2ItemStates_3.
		/// </summary>
		public void Reel_2ItemStates_3_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_3 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_2ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_2ItemStates_3.
		/// </summary>
		public void Reel_2ItemStates_3_text_1()
		{
			Log.Info(@"Sending event Reel_2ItemStates_3 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for _reel_2ItemStates_3.
		/// </summary>
		public void Reel_2ItemStates_3_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_3 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_2ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Sends "text2" to _reel_2ItemStates_6 through MarshalAsync.
		/// </summary>
		public void Reel_2ItemStates_6_text2()
		{
			Log.Info(@"Sending event Reel_2ItemStates_6 text2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
		}

		/// <summary>
		/// Sync text2 for _reel_2ItemStates_6.
		/// </summary>
		public void Reel_2ItemStates_6_text2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_6 text2");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
			}
			else {
				_reel_2ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
			}
		}

		/// <summary>
		/// Queues "text_1" for _reel_2ItemStates_6.
		/// </summary>
		public void Reel_2ItemStates_6_text_1()
		{
			Log.Info(@"Sending event Reel_2ItemStates_6 text_1");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
		}

		/// <summary>
		/// Sync text_1 for _reel_2ItemStates_6, the last item-state method in this file.
		/// </summary>
		public void Reel_2ItemStates_6_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info(@"Sending event Reel_2ItemStates_6 text_1");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
			}
			else {
				_reel_2ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}

		/// <summary>
		/// Sends "reel_spin" to the _reel_1 node through MarshalAsync. This file gives _reel_1 only
		/// this async form, so callers that need the Marshal or direct path for _reel_1 cannot get
		/// it from these methods.
		/// </summary>
		public void Reel_1_reel_spin()
		{
			Log.Info(@"Sending event Reel_1 reel_spin");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _reel_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin")));
		}
	}
}
