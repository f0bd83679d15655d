/*
 * Forwards named string events to the state machines of the tile nodes _map_17 through _map_20,
 * with one public method per node and event. Each event has a fire-and-forget form, which logs and
 * then passes a closure to ContextMarshaller.MarshalAsync together with Game. Most events also
 * have a _Sync form. By default it logs and uses ContextMarshaller.Marshal; with marshal set to
 * false it calls the state machine directly and does not log. The methods share only the node
 * fields and Game. None of them needs another to be called first.
 */
using Autofac;
using MetroLog;
using Solrivex.Network;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Content;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node{

		//tile_finish_yellow event for map_17 node of type tile
		public void map_17_tile_finish_yellow() {
			// The log entry is written on the calling side before the event is handed off. It
			// therefore records that the event was requested, not that the state machine has
			// handled it.
			Log.Info("Sending event map_17 tile_finish_yellow");	
			// The lambda captures this rather than the node, so _map_17 and its StateMachine are
			// read only when the delegate runs. If the field is reassigned in between, the new
			// node receives the event. Each call builds a fresh ParamEvent<string>.
			ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));		
		}

		/// <summary>
		/// marshal defaults to true, so map_17_tile_finish_yellow_Sync() logs and goes through
		/// ContextMarshaller.Marshal. map_17_tile_finish_yellow_Sync(false) skips both the log and
		/// ContextMarshaller and sends on the caller's own thread.
		/// </summary>
		public void map_17_tile_finish_yellow_Sync(bool marshal = true) {		
			// This flag is the only branch in each _Sync method. Both paths send the same event
			// text to the same node, and they differ only in logging and in whether
			// ContextMarshaller is involved.
			if(marshal){		
				Log.Info("Sending event map_17 tile_finish_yellow");	
				// Unlike the plain method, this calls Marshal rather than MarshalAsync. That is
				// the only difference between the marshalled _Sync path and the fire-and-forget
				// form of the same event.
				ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));		
			}else{		
				// No log entry is written here, so events sent with marshal false leave no trace
				// of this method in the log. Any exception from SendEvent, including a
				// NullReferenceException when _map_17 is null, reaches the caller directly.
				_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));		
			}		
		}

		//tile_blue event for map_17 node of type tile
		public void map_17_tile_blue() {
			// The log text and the event text are separate literals. Renaming an event means
			// editing both, or the log will name a different event than the one actually sent.
			Log.Info("Sending event map_17 tile_blue");	
			// The event goes to _map_17 as well, so tile_finish_yellow and tile_blue share one
			// state machine. Which transition each event triggers is decided by that machine, not
			// here.
			ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));		
		}

		/// <summary>
		/// This follows the same pattern as map_17_tile_finish_yellow_Sync. With the default
		/// argument it logs and marshals, and with false it calls SendEvent inline.
		/// </summary>
		public void map_17_tile_blue_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_17 tile_blue");	
				// Game is passed as the first argument to every Marshal and MarshalAsync call in
				// these methods, for every node.
				ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));		
			}else{		
				// A null _map_17 fails here immediately in the caller. On the marshalled paths,
				// the same failure would occur later, when the delegate runs.
				_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));		
			}		
		}

		//tile_finish_overlay event for map_18 node of type tile
		public void map_18_tile_finish_overlay() {
			// From here on, the same pattern targets _map_18 with twelve events: plain colour
			// events, their finish counterparts and an overlay pair.
			Log.Info("Sending event map_18 tile_finish_overlay");	
			// tile_finish_overlay and tile_overlay are distinct strings sent to the same machine.
			// Swapping the two methods' literals would silently swap their effects.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));		
		}

		public void map_18_tile_finish_overlay_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_finish_overlay");	
				// The marshalled branch writes the same log text as map_18_tile_finish_overlay, so
				// the log alone cannot show which of the two methods was used.
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));		
			}		
		}

		//tile_overlay event for map_18 node of type tile
		public void map_18_tile_overlay() {
			Log.Info("Sending event map_18 tile_overlay");	
			// The method is void and discards whatever MarshalAsync returns. Callers therefore get
			// no completion or error signal from it.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));		
		}

		public void map_18_tile_overlay_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_overlay");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));		
			}else{		
				// Unmarshalled path for tile_overlay on _map_18. SendEvent runs before this method
				// returns.
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));		
			}		
		}

		//tile_yellow event for map_18 node of type tile
		public void map_18_tile_yellow() {
			Log.Info("Sending event map_18 tile_yellow");	
			// Colour events on _map_18 come in pairs, such as tile_yellow here and
			// tile_finish_yellow further down. Each string of a pair is sent independently, and
			// nothing here enforces an order between them.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));		
		}

		public void map_18_tile_yellow_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_yellow");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));		
			}		
		}

		//tile_finish_green event for map_18 node of type tile
		public void map_18_tile_finish_green() {
			Log.Info("Sending event map_18 tile_finish_green");	
			// tile_finish_green is sent as-is. No check is made that the matching tile_green was
			// sent earlier.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));		
		}

		public void map_18_tile_finish_green_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_finish_green");	
				// Marshalled send of tile_finish_green. The closure reads _map_18 when it
				// executes, not when Marshal is called.
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));		
			}		
		}

		//tile_finish_blue event for map_18 node of type tile
		public void map_18_tile_finish_blue() {
			Log.Info("Sending event map_18 tile_finish_blue");	
			// Same handoff pattern for tile_finish_blue on _map_18.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));		
		}

		public void map_18_tile_finish_blue_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_finish_blue");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));		
			}		
		}

		//ttile_finish_white event for map_18 node of type tile
		public void map_18_ttile_finish_white() {
			Log.Info("Sending event map_18 ttile_finish_white");	
			// The literal ttile_finish_white is passed unchanged, and the log, the method name and
			// the event text all use it. Whatever the state machine matches on, it receives
			// exactly this string.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));		
		}

		public void map_18_ttile_finish_white_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 ttile_finish_white");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));		
			}else{		
				// Direct send of ttile_finish_white. Any change to the string must be made in all
				// three literals of this method and in the async form.
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));		
			}		
		}

		//tile_red event for map_18 node of type tile
		public void map_18_tile_red() {
			Log.Info("Sending event map_18 tile_red");	
			// Fire-and-forget tile_red for _map_18.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));		
		}

		public void map_18_tile_red_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_red");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));		
			}		
		}

		//tile_finish_red event for map_18 node of type tile
		public void map_18_tile_finish_red() {
			Log.Info("Sending event map_18 tile_finish_red");	
			// tile_finish_red pairs with tile_red above. Both target _map_18.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));		
		}

		public void map_18_tile_finish_red_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_finish_red");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));		
			}else{		
				// No logging here, the same as every other marshal false branch.
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));		
			}		
		}

		//tile_green event for map_18 node of type tile
		public void map_18_tile_green() {
			Log.Info("Sending event map_18 tile_green");	
			// tile_green for _map_18, using the same closure shape as every other method.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));		
		}

		public void map_18_tile_green_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_green");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));		
			}		
		}

		//tile_white event for map_18 node of type tile
		public void map_18_tile_white() {
			Log.Info("Sending event map_18 tile_white");	
			// tile_white is sent to _map_18 through MarshalAsync, the same as its siblings.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));		
		}

		public void map_18_tile_white_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_white");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));		
			}		
		}

		//tile_finish_yellow event for map_18 node of type tile
		public void map_18_tile_finish_yellow() {
			Log.Info("Sending event map_18 tile_finish_yellow");	
			// The event names repeat across nodes. tile_finish_yellow here and in
			// map_17_tile_finish_yellow differ only in which field the closure reads.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));		
		}

		public void map_18_tile_finish_yellow_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_finish_yellow");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));		
			}		
		}

		//tile_blue event for map_18 node of type tile
		public void map_18_tile_blue() {
			Log.Info("Sending event map_18 tile_blue");	
			// tile_blue completes the twelve events sent to _map_18.
			ContextMarshaller.MarshalAsync(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));		
		}

		public void map_18_tile_blue_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_18 tile_blue");	
				ContextMarshaller.Marshal(Game, () => _map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));		
			}else{		
				_map_18.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));		
			}		
		}

		//tile_finish_overlay event for map_19 node of type tile
		public void map_19_tile_finish_overlay() {
			// The _map_19 group repeats the twelve event strings of _map_18 in the same order.
			// Only the field read inside each closure and the node name in the log text change.
			Log.Info("Sending event map_19 tile_finish_overlay");	
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));		
		}

		public void map_19_tile_finish_overlay_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_finish_overlay");	
				// A copied method that kept _map_18 in its closure would still compile, so the
				// field and the log text must be changed together when adding a node.
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));		
			}		
		}

		//tile_overlay event for map_19 node of type tile
		public void map_19_tile_overlay() {
			Log.Info("Sending event map_19 tile_overlay");	
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));		
		}

		public void map_19_tile_overlay_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_overlay");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));		
			}		
		}

		//tile_yellow event for map_19 node of type tile
		public void map_19_tile_yellow() {
			Log.Info("Sending event map_19 tile_yellow");	
			// tile_yellow for _map_19.
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));		
		}

		public void map_19_tile_yellow_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_yellow");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));		
			}		
		}

		//tile_finish_green event for map_19 node of type tile
		public void map_19_tile_finish_green() {
			Log.Info("Sending event map_19 tile_finish_green");	
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));		
		}

		public void map_19_tile_finish_green_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_finish_green");	
				// Marshalled tile_finish_green for _map_19.
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));		
			}		
		}

		//tile_finish_blue event for map_19 node of type tile
		public void map_19_tile_finish_blue() {
			Log.Info("Sending event map_19 tile_finish_blue");	
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));		
		}

		public void map_19_tile_finish_blue_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_finish_blue");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));		
			}		
		}

		//ttile_finish_white event for map_19 node of type tile
		public void map_19_ttile_finish_white() {
			Log.Info("Sending event map_19 ttile_finish_white");	
			// The ttile_finish_white literal is used here as well, so _map_19's machine receives
			// the same string as _map_18's.
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));		
		}

		public void map_19_ttile_finish_white_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 ttile_finish_white");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));		
			}		
		}

		//tile_red event for map_19 node of type tile
		public void map_19_tile_red() {
			Log.Info("Sending event map_19 tile_red");	
			// tile_red for _map_19. A new ParamEvent<string> is created inside the closure on each
			// call.
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));		
		}

		public void map_19_tile_red_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_red");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));		
			}		
		}

		//tile_finish_red event for map_19 node of type tile
		public void map_19_tile_finish_red() {
			Log.Info("Sending event map_19 tile_finish_red");	
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));		
		}

		public void map_19_tile_finish_red_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_finish_red");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));		
			}else{		
				// Direct send, so any exception from _map_19's SendEvent surfaces in the caller of
				// this method.
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));		
			}		
		}

		//tile_green event for map_19 node of type tile
		public void map_19_tile_green() {
			Log.Info("Sending event map_19 tile_green");	
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));		
		}

		public void map_19_tile_green_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_green");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));		
			}		
		}

		//tile_white event for map_19 node of type tile
		public void map_19_tile_white() {
			Log.Info("Sending event map_19 tile_white");	
			// tile_white on _map_19 uses the asynchronous handoff.
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));		
		}

		public void map_19_tile_white_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_white");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));		
			}		
		}

		//tile_finish_yellow event for map_19 node of type tile
		public void map_19_tile_finish_yellow() {
			Log.Info("Sending event map_19 tile_finish_yellow");	
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));		
		}

		public void map_19_tile_finish_yellow_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_finish_yellow");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));		
			}		
		}

		//tile_blue event for map_19 node of type tile
		public void map_19_tile_blue() {
			Log.Info("Sending event map_19 tile_blue");	
			// tile_blue for _map_19, the last of its twelve events.
			ContextMarshaller.MarshalAsync(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));		
		}

		public void map_19_tile_blue_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_19 tile_blue");	
				ContextMarshaller.Marshal(Game, () => _map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));		
			}else{		
				_map_19.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));		
			}		
		}

		//tile_finish_overlay event for map_20 node of type tile
		public void map_20_tile_finish_overlay() {
			// The _map_20 group uses the same event strings, starting with the overlay pair, and
			// reads _map_20 inside each closure.
			Log.Info("Sending event map_20 tile_finish_overlay");	
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));		
		}

		public void map_20_tile_finish_overlay_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_finish_overlay");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));		
			}		
		}

		//tile_overlay event for map_20 node of type tile
		public void map_20_tile_overlay() {
			Log.Info("Sending event map_20 tile_overlay");	
			// tile_overlay for _map_20.
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));		
		}

		public void map_20_tile_overlay_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_overlay");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));		
			}		
		}

		//tile_yellow event for map_20 node of type tile
		public void map_20_tile_yellow() {
			Log.Info("Sending event map_20 tile_yellow");	
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));		
		}

		public void map_20_tile_yellow_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_yellow");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));		
			}else{		
				// With marshal false, tile_yellow reaches _map_20's machine before this method
				// returns.
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));		
			}		
		}

		//tile_finish_green event for map_20 node of type tile
		public void map_20_tile_finish_green() {
			Log.Info("Sending event map_20 tile_finish_green");	
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));		
		}

		public void map_20_tile_finish_green_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_finish_green");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));		
			}		
		}

		//tile_finish_blue event for map_20 node of type tile
		public void map_20_tile_finish_blue() {
			Log.Info("Sending event map_20 tile_finish_blue");	
			// tile_finish_blue for _map_20 through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));		
		}

		public void map_20_tile_finish_blue_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_finish_blue");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));		
			}		
		}

		//ttile_finish_white event for map_20 node of type tile
		public void map_20_ttile_finish_white() {
			Log.Info("Sending event map_20 ttile_finish_white");	
			// The ttile_finish_white text is again passed unchanged, now to _map_20.
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));		
		}

		public void map_20_ttile_finish_white_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 ttile_finish_white");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));		
			}		
		}

		//tile_red event for map_20 node of type tile
		public void map_20_tile_red() {
			Log.Info("Sending event map_20 tile_red");	
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));		
		}

		public void map_20_tile_red_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_red");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));		
			}		
		}

		//tile_finish_red event for map_20 node of type tile
		public void map_20_tile_finish_red() {
			Log.Info("Sending event map_20 tile_finish_red");	
			// tile_finish_red for _map_20.
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));		
		}

		public void map_20_tile_finish_red_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_finish_red");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));		
			}		
		}

		//tile_green event for map_20 node of type tile
		public void map_20_tile_green() {
			Log.Info("Sending event map_20 tile_green");	
			// tile_green for _map_20.
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));		
		}

		public void map_20_tile_green_Sync(bool marshal = true) {		
			if(marshal){		
				Log.Info("Sending event map_20 tile_green");	
				ContextMarshaller.Marshal(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));		
			}else{		
				_map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));		
			}		
		}

		//tile_white event for map_20 node of type tile
		public void map_20_tile_white() {
			// In the log text, the node and event are separated by a single space, as in every
			// method here.
			Log.Info("Sending event map_20 tile_white");	
			// tile_white is the final event in this file. It has only the fire-and-forget form, so
			// callers of it cannot choose the direct or Marshal path.
			ContextMarshaller.MarshalAsync(Game, () => _map_20.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));		
		}
	}
}
