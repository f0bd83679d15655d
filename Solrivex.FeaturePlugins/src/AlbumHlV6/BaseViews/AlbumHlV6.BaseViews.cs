/*
 * Converts named view changes into string events for six state-machine nodes of the shop view.
 * Each public method wraps one fixed event name in a new ParamEvent<string> and sends it to a
 * single node's StateMachine. Most names come in pairs. The plain method logs and hands the send
 * to ContextMarshaller.MarshalAsync with Game. The _Sync method either goes through
 * ContextMarshaller.Marshal or, with marshal set to false, calls SendEvent directly. Every lambda
 * reads its node field through this when it runs, so it reaches whatever node the field holds at
 * that moment; the class keeps no other state.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Particles;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlShopViewBase : global::Pulse.Scene.Node
    {
        /// <summary>
        /// Queued send of gold to _item_4iconAnimStatesiconsStates. The lambda dereferences the
        /// node field only when it runs. A null field therefore raises a NullReferenceException
        /// inside the lambda, not in this method's own frame.
        /// </summary>
        public void item_4iconAnimStatesiconsStates_gold()
		{
			// The log is written before the send is handed off. Seeing this line shows that the
			// request was made, not that the state machine took the event.
			Log.Info("Sending event item_4iconAnimStatesiconsStates gold");
			// MarshalAsync only queues the event, so this method returns without waiting for it to
			// be handled, and anything the handler throws does not reach the caller here. Use the
			// _Sync variant when the caller needs the new state before it goes on.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold")));
		}

        /// <summary>
        /// Blocking or direct counterpart of the method above. The default marshal = true is a
        /// compile-time constant that C# copies into each call site. If the default changes,
        /// callers that omit the argument keep the old behaviour until they are rebuilt.
        /// </summary>
        public void item_4iconAnimStatesiconsStates_gold_Sync(bool marshal = true)
        {
            // Pass false only when the caller already runs where Marshal would run the lambda, for
            // example inside code that was itself marshalled with Game. Otherwise the direct
            // branch touches the node from whatever thread the caller is on.
            if (marshal) {
                // Logging sits only in the true branch. A direct send with marshal set to false
                // writes nothing to the log, so a log that shows no event does not prove none was
                // sent.
                Log.Info("Sending event item_4iconAnimStatesiconsStates gold");
                // This gets the same Game and the same lambda shape as the queued path. The only
                // difference between the two is which ContextMarshaller method receives them.
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold")));
            } else {
                // The direct call runs SendEvent inside this method on the caller's thread. Any
                // exception from the state machine, or a null node field, propagates straight to
                // the caller. For example, item_4iconAnimStatesiconsStates_gold_Sync(false) has
                // delivered gold before it returns.
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold"));
            }
		}
		/// <summary>
		/// The string is passed verbatim. Packs and the pack_1 to pack_5 events below are distinct
		/// names to the state machine, so a change to one literal changes which event is sent.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_packs()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates packs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
		}

        /// <summary>
        /// Each call builds a fresh ParamEvent&lt;string&gt;, so calling this twice sends two
        /// separate events. Whether the second has any effect is decided by the state machine, not
        /// here.
        /// </summary>
        public void item_4iconAnimStatesiconsStates_packs_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates packs");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
            } else {
                // Because this is a direct call, the state machine's reaction to packs happens
                // within this method. A caller can read the node's resulting state on the next
                // line.
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs"));
            }
		}
		/// <summary>
		/// The joker event name also goes to _item_3textStates and _item_3iconAnimStatesiconsStates
		/// further down. From here, each of those methods reaches only its own node's StateMachine.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_joker()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates joker");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
		}

        public void item_4iconAnimStatesiconsStates_joker_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates joker");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker"));
            }
		}
		/// <summary>
		/// Queued send of hide_icon to the same node as gold, packs and joker. All events for
		/// _item_4iconAnimStatesiconsStates share one machine, so the last one it processes
		/// determines what that machine is left in.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_hide_icon()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates hide_icon");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon")));
		}

        /// <summary>
        /// As with the other _Sync methods, true blocks on Marshal and false bypasses
        /// ContextMarshaller entirely. No other parameter or check changes what is sent.
        /// </summary>
        public void item_4iconAnimStatesiconsStates_hide_icon_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates hide_icon");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon"));
            }
		}
		/// <summary>
		/// scratch_badge uses the same queued pattern. Nothing here inspects the node's current
		/// state first, so the event is sent even if the machine is already where it would lead.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_scratch_badge()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates scratch_badge");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_badge")));
		}

        public void item_4iconAnimStatesiconsStates_scratch_badge_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates scratch_badge");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_badge")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_badge"));
            }
		}
		/// <summary>
		/// Pack events are numbered 1 to 5 but declared in the order 4, 5, 2, 3, 1. Declaration
		/// order has no effect because each method sends only its own literal.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_pack_4()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates pack_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")));
		}

        /// <summary>
        /// To show pack 4 and wait for it, call this with the default argument. Calling
        /// item_4iconAnimStatesiconsStates_pack_4() instead returns as soon as the send is handed
        /// to MarshalAsync.
        /// </summary>
        public void item_4iconAnimStatesiconsStates_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4"));
            }
		}
		/// <summary>
		/// Queued pack_5. Like every plain method here, it takes no arguments and returns nothing,
		/// so a caller cannot learn from this call whether or when the event was processed.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_pack_5()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates pack_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5")));
		}

        public void item_4iconAnimStatesiconsStates_pack_5_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates pack_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5"));
            }
		}
		/// <summary>
		/// Queued pack_2 to _item_4iconAnimStatesiconsStates. The node is read through this inside
		/// the lambda, so reassigning the field before the lambda runs redirects the event to the
		/// new node.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_pack_2()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates pack_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")));
		}

        public void item_4iconAnimStatesiconsStates_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2"));
            }
		}
		/// <summary>
		/// Queued pack_3, built exactly like pack_2 with only the literal changed.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_pack_3()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates pack_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")));
		}

        public void item_4iconAnimStatesiconsStates_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3"));
            }
		}
		/// <summary>
		/// pack_1 is the last of the numbered pack events for this node. After it, the methods
		/// switch to the _item_3 nodes.
		/// </summary>
		public void item_4iconAnimStatesiconsStates_pack_1()
		{
			Log.Info("Sending event item_4iconAnimStatesiconsStates pack_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")));
		}

        public void item_4iconAnimStatesiconsStates_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_4iconAnimStatesiconsStates pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")));
            } else {
                _item_4iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1"));
            }
		}
		/// <summary>
		/// From here the target is _item_3buyBtn, with the events dis, hide_btn, up, hide_bg_btn
		/// and show_bg_btn. The button's text states live on a separate node,
		/// _item_3buyBtntextBtnStates, so changing one does not send anything to the other.
		/// </summary>
		public void item_3buyBtn_dis()
		{
			Log.Info("Sending event item_3buyBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

        /// <summary>
        /// With marshal true the caller waits in Marshal while dis is delivered to _item_3buyBtn.
        /// With false it is delivered on the spot without logging.
        /// </summary>
        public void item_3buyBtn_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            } else {
                _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
		}
		/// <summary>
		/// Queued hide_btn. Using the same name pattern as the other button events keeps method and
		/// event matched; the method name is built from the node name, an underscore and the event
		/// literal.
		/// </summary>
		public void item_3buyBtn_hide_btn()
		{
			Log.Info("Sending event item_3buyBtn hide_btn");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_btn")));
		}

        public void item_3buyBtn_hide_btn_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtn hide_btn");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_btn")));
            } else {
                _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_btn"));
            }
		}
		/// <summary>
		/// Queued up to _item_3buyBtn. Two plain calls in a row, such as dis then up, both return
		/// at once, and each lambda is processed on its own when ContextMarshaller runs it.
		/// </summary>
		public void item_3buyBtn_up()
		{
			Log.Info("Sending event item_3buyBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}

        public void item_3buyBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            } else {
                _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
		}
		/// <summary>
		/// hide_bg_btn and show_bg_btn below form a pair. Through the _Sync methods with marshal
		/// false, calling hide then show guarantees that show is sent after hide's SendEvent has
		/// returned.
		/// </summary>
		public void item_3buyBtn_hide_bg_btn()
		{
			Log.Info("Sending event item_3buyBtn hide_bg_btn");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_bg_btn")));
		}

        public void item_3buyBtn_hide_bg_btn_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtn hide_bg_btn");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_bg_btn")));
            } else {
                _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_bg_btn"));
            }
		}
		/// <summary>
		/// Queued show_bg_btn. Since each call creates its own event, alternating show and hide
		/// calls send every one of them rather than collapsing repeats.
		/// </summary>
		public void item_3buyBtn_show_bg_btn()
		{
			Log.Info("Sending event item_3buyBtn show_bg_btn");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_bg_btn")));
		}

        public void item_3buyBtn_show_bg_btn_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtn show_bg_btn");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_bg_btn")));
            } else {
                _item_3buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_bg_btn"));
            }
		}
		/// <summary>
		/// Targets _item_3buyBtntextBtnStates with the events free, timer and diamonds. These
		/// change the button's text states separately from the button node above.
		/// </summary>
		public void item_3buyBtntextBtnStates_free()
		{
			Log.Info("Sending event item_3buyBtntextBtnStates free");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free")));
		}

        public void item_3buyBtntextBtnStates_free_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtntextBtnStates free");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free")));
            } else {
                _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free"));
            }
		}
		/// <summary>
		/// Mixing paths on one node can reorder events. Suppose item_3buyBtntextBtnStates_free() is
		/// queued and item_3buyBtntextBtnStates_timer_Sync(false) is called before the queued
		/// lambda runs. Then the machine receives timer first and free afterwards.
		/// </summary>
		public void item_3buyBtntextBtnStates_timer()
		{
			Log.Info("Sending event item_3buyBtntextBtnStates timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
		}

        public void item_3buyBtntextBtnStates_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtntextBtnStates timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
            } else {
                _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer"));
            }
		}
		/// <summary>
		/// Queued diamonds to the text-states node of the buy button, following the same
		/// log-then-MarshalAsync order as every plain method.
		/// </summary>
		public void item_3buyBtntextBtnStates_diamonds()
		{
			Log.Info("Sending event item_3buyBtntextBtnStates diamonds");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("diamonds")));
		}

        public void item_3buyBtntextBtnStates_diamonds_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3buyBtntextBtnStates diamonds");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("diamonds")));
            } else {
                _item_3buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("diamonds"));
            }
		}
		/// <summary>
		/// Targets _item_3textStates, which has seven events: packs, coins, joker, cards,
		/// hide_text, card and pack. Singular and plural names are different strings and therefore
		/// different events.
		/// </summary>
		public void item_3textStates_packs()
		{
			Log.Info("Sending event item_3textStates packs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
		}

        public void item_3textStates_packs_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3textStates packs");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
            } else {
                _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs"));
            }
		}
		/// <summary>
		/// Queued coins. Log.Info runs on the caller's thread even though SendEvent runs inside the
		/// lambda.
		/// </summary>
		public void item_3textStates_coins()
		{
			Log.Info("Sending event item_3textStates coins");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}

        public void item_3textStates_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3textStates coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            } else {
                _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
		}
		/// <summary>
		/// Sends joker to _item_3textStates, not to either icon node. Updating text and icon for
		/// joker takes separate calls, one per node.
		/// </summary>
		public void item_3textStates_joker()
		{
			Log.Info("Sending event item_3textStates joker");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
		}

        public void item_3textStates_joker_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3textStates joker");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
            } else {
                _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker"));
            }
		}
		/// <summary>
		/// cards is plural; card is declared further down. Choose the method whose literal matches
		/// the event the text machine expects.
		/// </summary>
		public void item_3textStates_cards()
		{
			Log.Info("Sending event item_3textStates cards");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cards")));
		}

        public void item_3textStates_cards_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3textStates cards");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cards")));
            } else {
                _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cards"));
            }
		}
		/// <summary>
		/// Queued hide_text. Nothing here pairs it with a show event on this node; restoring the
		/// text means sending one of the content events such as coins or pack.
		/// </summary>
		public void item_3textStates_hide_text()
		{
			Log.Info("Sending event item_3textStates hide_text");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_text")));
		}

        public void item_3textStates_hide_text_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3textStates hide_text");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_text")));
            } else {
                _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_text"));
            }
		}
		/// <summary>
		/// Singular card, distinct from cards above. The two methods differ only in the literal
		/// they wrap.
		/// </summary>
		public void item_3textStates_card()
		{
			Log.Info("Sending event item_3textStates card");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card")));
		}

        public void item_3textStates_card_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3textStates card");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card")));
            } else {
                _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card"));
            }
		}
		/// <summary>
		/// Singular pack, distinct from packs above and from the numbered pack_N events on the icon
		/// nodes.
		/// </summary>
		public void item_3textStates_pack()
		{
			Log.Info("Sending event item_3textStates pack");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack")));
		}

        public void item_3textStates_pack_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3textStates pack");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack")));
            } else {
                _item_3textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack"));
            }
		}
		/// <summary>
		/// Targets _item_3iconAnimStates with anim and default. This node is separate from
		/// _item_3iconAnimStatesiconsStates, so animation events and icon-choice events go to
		/// different machines.
		/// </summary>
		public void item_3iconAnimStates_anim()
		{
			Log.Info("Sending event item_3iconAnimStates anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
		}

        public void item_3iconAnimStates_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3iconAnimStates anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
            } else {
                _item_3iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
		}
		/// <summary>
		/// default is only a string literal here. The method name avoids the C# keyword by its
		/// item_3iconAnimStates_ prefix.
		/// </summary>
		public void item_3iconAnimStates_default()
		{
			Log.Info("Sending event item_3iconAnimStates default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
		}

        public void item_3iconAnimStates_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3iconAnimStates default");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                _item_3iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
		}
		/// <summary>
		/// _item_3iconAnimStatesiconsStates gets the same event names as
		/// _item_4iconAnimStatesiconsStates: gold, packs, joker, hide_icon and scratch_badge. Each
		/// method still reaches only its own node.
		/// </summary>
		public void item_3iconAnimStatesiconsStates_gold()
		{
			Log.Info("Sending event item_3iconAnimStatesiconsStates gold");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold")));
		}

        public void item_3iconAnimStatesiconsStates_gold_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3iconAnimStatesiconsStates gold");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold")));
            } else {
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold"));
            }
		}
		/// <summary>
		/// Queued packs to the item_3 icon node. Sending packs here leaves
		/// _item_4iconAnimStatesiconsStates untouched.
		/// </summary>
		public void item_3iconAnimStatesiconsStates_packs()
		{
			Log.Info("Sending event item_3iconAnimStatesiconsStates packs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
		}

        public void item_3iconAnimStatesiconsStates_packs_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3iconAnimStatesiconsStates packs");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
            } else {
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs"));
            }
		}
		public void item_3iconAnimStatesiconsStates_joker()
		{
			Log.Info("Sending event item_3iconAnimStatesiconsStates joker");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
		}

        public void item_3iconAnimStatesiconsStates_joker_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3iconAnimStatesiconsStates joker");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
            } else {
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker"));
            }
		}
		/// <summary>
		/// Queued hide_icon for the item_3 icon node, using the same literal as the item_4 version.
		/// </summary>
		public void item_3iconAnimStatesiconsStates_hide_icon()
		{
			Log.Info("Sending event item_3iconAnimStatesiconsStates hide_icon");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon")));
		}

        public void item_3iconAnimStatesiconsStates_hide_icon_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event item_3iconAnimStatesiconsStates hide_icon");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon")));
            } else {
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon"));
            }
		}
		/// <summary>
		/// Queued scratch_badge to _item_3iconAnimStatesiconsStates. It logs and hands off exactly
		/// like the other plain methods.
		/// </summary>
		public void item_3iconAnimStatesiconsStates_scratch_badge()
		{
			Log.Info("Sending event item_3iconAnimStatesiconsStates scratch_badge");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_badge")));
		}
    }
}
