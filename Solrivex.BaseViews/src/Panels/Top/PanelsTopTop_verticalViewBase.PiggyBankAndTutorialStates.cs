/*
 * Forwards named events to the state machines of three child components (_topPanelMode,
 * _piggyBankBtn and _tutorialBtn), so other code can drive the top panel's mode, the piggy-bank
 * button's tooltips, animations and sounds, and the tutorial button's click sound without touching
 * those machines directly. Every event has a _Sync method, and all but game_highRollerRoom_sale
 * also have a fire-and-forget method. The fire-and-forget method logs and then hands the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync method defaults to
 * ContextMarshaller.Marshal, but given marshal false it calls SendEvent on the calling thread and
 * writes no log line. The methods share only those three fields and Game, and this code itself
 * requires no call order among them.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using MetroLog;
using Pulse;

namespace Solrivex.BaseViews.Panels.Top
{
	
	public partial class PanelsTopTop_verticalViewBase : Node
	{
		/// <summary>
		/// Unlike the other events in this file, this one has no MarshalAsync counterpart, so every
		/// caller that sends it goes through this method, either via ContextMarshaller.Marshal or,
		/// with marshal false, directly.
		/// </summary>
		public void TopPanelMode_game_highRollerRoom_sale_Sync(bool marshal = true)
		{	
			// The default true routes the send through ContextMarshaller.Marshal on Game. False
			// skips both the marshaller and the log call, so the event reaches the state machine
			// on whichever thread called this method and leaves no trace in the log.
			if (marshal)
			{
				Log.Info("Sending event TopPanelMode game_highRollerRoom_sale");
				// The lambda reads _topPanelMode when the marshaller runs it, not when this line
				// executes, so if the field is reassigned in between, the new object receives the
				// event rather than the one present at call time.
				ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom_sale")));
			}
			else
				_topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom_sale"));
		}
		
		/// <summary>
		/// Returns once MarshalAsync returns, and nothing it returns is awaited or kept, so the
		/// caller cannot learn from this method when the event is actually handled.
		/// </summary>
		public void TopPanelMode_lobby_screens()
		{
			Log.Info("Sending event TopPanelMode lobby_screens");
			// A new ParamEvent<string> is built for each call. The string literal is the only
			// thing that picks the transition, so it must match the state machine's event name
			// exactly, and the compiler cannot catch a mismatch.
			ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens")));
		}
		
		/// <summary>
		/// Pairs with TopPanelMode_lobby_screens. Both send "lobby_screens" to _topPanelMode and
		/// differ only in which ContextMarshaller entry point they use or, with marshal false,
		/// whether they use one at all.
		/// </summary>
		public void TopPanelMode_lobby_screens_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event TopPanelMode lobby_screens");
				ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens")));
			}
			else
				_topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens"));
		}
		
		/// <summary>
		/// Shares a prefix with game_highRollerRoom_sale, but the two are separate literals, and
		/// sending one never sends the other.
		/// </summary>
		public void TopPanelMode_game_highRollerRoom()
		{
			Log.Info("Sending event TopPanelMode game_highRollerRoom");
			ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom")));
		}
		
		public void TopPanelMode_game_highRollerRoom_Sync(bool marshal = true)
		{	
			// With marshal false the Log.Info call below is skipped, so the log shows only the
			// marshalled sends of this event.
			if (marshal)
			{
				Log.Info("Sending event TopPanelMode game_highRollerRoom");
				ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom")));
			}
			else
				_topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom"));
		}
		
		/// <summary>
		/// lobby, lobby_screens, game_highRollerRoom and game_highRollerRoom_sale are the four mode
		/// events this file can send to _topPanelMode.
		/// </summary>
		public void TopPanelMode_lobby()
		{
			Log.Info("Sending event TopPanelMode lobby");
			ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby")));
		}
		
		public void TopPanelMode_lobby_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event TopPanelMode lobby");
				ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby")));
			}
			else
				_topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby"));
		}
		
		/// <summary>
		/// From here on every method targets _piggyBankBtn and follows the same pattern: the plain
		/// form logs and queues through MarshalAsync, and the _Sync form picks its path by marshal.
		/// </summary>
		public void PiggyBankBtn_tooltip_break_now_hide()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_break_now_hide");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_break_now_hide")));
		}
		
		public void PiggyBankBtn_tooltip_break_now_hide_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_break_now_hide");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_break_now_hide")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_break_now_hide"));
		}
		
		/// <summary>
		/// Sends "tooltip_tutorial" to the piggy-bank button, not to _tutorialBtn. The button whose
		/// state machine changes is fixed by the field used in the lambda, not by the event name.
		/// </summary>
		public void PiggyBankBtn_tooltip_tutorial()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_tutorial");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorial")));
		}
		
		public void PiggyBankBtn_tooltip_tutorial_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_tutorial");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorial")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorial"));
		}
		
		/// <summary>
		/// Pairs with PiggyBankBtn_tooltip_not_available_hide. This code does not track whether the
		/// tooltip is showing, so a repeated show, or a hide with no earlier show, is passed to the
		/// state machine unchanged.
		/// </summary>
		public void PiggyBankBtn_tooltip_not_available_show()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_not_available_show");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_not_available_show")));
		}
		
		public void PiggyBankBtn_tooltip_not_available_show_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_not_available_show");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_not_available_show")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_not_available_show"));
		}
		
		/// <summary>
		/// tooltip_0, tooltip_1 and tooltip_2 are three separate literals rather than one method
		/// taking an index, so a further variant needs its own method pair here.
		/// </summary>
		public void PiggyBankBtn_tooltip_1()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_1");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1")));
		}
		
		public void PiggyBankBtn_tooltip_1_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_1");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1"));
		}
		
		public void PiggyBankBtn_tooltip_0()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_0");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0")));
		}
		
		/// <summary>
		/// Like every _Sync method, this returns nothing, so a caller gets no indication whether
		/// the state machine accepted "tooltip_0" in its current state.
		/// </summary>
		public void PiggyBankBtn_tooltip_0_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_0");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0"));
		}
		
		public void PiggyBankBtn_tooltip_2()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_2");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_2")));
		}
		
		public void PiggyBankBtn_tooltip_2_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_2");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_2")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_2"));
		}
		
		public void PiggyBankBtn_tooltip_not_available_hide()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_not_available_hide");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_not_available_hide")));
		}
		
		public void PiggyBankBtn_tooltip_not_available_hide_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_not_available_hide");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_not_available_hide")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_not_available_hide"));
		}
		
		/// <summary>
		/// Counterpart of PiggyBankBtn_tooltip_break_now_hide. Showing and hiding are two distinct
		/// events, not a toggle, so the caller decides which one fits.
		/// </summary>
		public void PiggyBankBtn_tooltip_break_now_show()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_break_now_show");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_break_now_show")));
		}
		
		public void PiggyBankBtn_tooltip_break_now_show_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_break_now_show");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_break_now_show")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_break_now_show"));
		}
		
		/// <summary>
		/// tooltip_hide is a separate event name from tooltip_break_now_hide and
		/// tooltip_not_available_hide. Which tooltips each one closes is left to the state machine.
		/// </summary>
		public void PiggyBankBtn_tooltip_hide()
		{
			Log.Info("Sending event PiggyBankBtn tooltip_hide");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
		}
		
		public void PiggyBankBtn_tooltip_hide_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn tooltip_hide");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
		}
		
		/// <summary>
		/// The click_sound_play and click_sound_default names are also sent to _tutorialBtn further
		/// down. Each call reaches only the state machine of its own button.
		/// </summary>
		public void PiggyBankBtn_click_sound_play()
		{
			Log.Info("Sending event PiggyBankBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void PiggyBankBtn_click_sound_play_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
		
		public void PiggyBankBtn_click_sound_default()
		{
			Log.Info("Sending event PiggyBankBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void PiggyBankBtn_click_sound_default_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
		
		/// <summary>
		/// Mixing this async form with a _Sync call for the same button gets no ordering from the
		/// shown code. Each send is handled in whatever order the marshaller delivers it.
		/// </summary>
		public void PiggyBankBtn_piggy_promo()
		{
			Log.Info("Sending event PiggyBankBtn piggy_promo");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_promo")));
		}
		
		public void PiggyBankBtn_piggy_promo_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn piggy_promo");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_promo")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_promo"));
		}
		
		/// <summary>
		/// Uses the literal "piggy_dis" exactly as it stands; callers pick this method by name, so
		/// renaming the method would not change the event that is sent.
		/// </summary>
		public void PiggyBankBtn_piggy_dis()
		{
			Log.Info("Sending event PiggyBankBtn piggy_dis");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_dis")));
		}
		
		public void PiggyBankBtn_piggy_dis_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn piggy_dis");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_dis")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_dis"));
		}
		
		public void PiggyBankBtn_piggy_add_coin()
		{
			Log.Info("Sending event PiggyBankBtn piggy_add_coin");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_add_coin")));
		}
		
		public void PiggyBankBtn_piggy_add_coin_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn piggy_add_coin");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_add_coin")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_add_coin"));
		}
		
		/// <summary>
		/// piggy_default is one of several piggy_ events (promo, dis, add_coin, default, rush).
		/// Each is sent independently, and this code does not reset one when another is sent.
		/// </summary>
		public void PiggyBankBtn_piggy_default()
		{
			Log.Info("Sending event PiggyBankBtn piggy_default");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_default")));
		}
		
		public void PiggyBankBtn_piggy_default_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn piggy_default");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_default")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_default"));
		}
		
		/// <summary>
		/// full_show and full_hide are separate methods, so code that shows the full view must call
		/// PiggyBankBtn_full_hide (or its _Sync form) itself to hide it again.
		/// </summary>
		public void PiggyBankBtn_full_show()
		{
			Log.Info("Sending event PiggyBankBtn full_show");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_show")));
		}
		
		public void PiggyBankBtn_full_show_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn full_show");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_show")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_show"));
		}
		
		public void PiggyBankBtn_full_hide()
		{
			Log.Info("Sending event PiggyBankBtn full_hide");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_hide")));
		}
		
		public void PiggyBankBtn_full_hide_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn full_hide");
				// Passes Game to Marshal as the context argument, the same value the MarshalAsync
				// form uses, so both paths target the same context.
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_hide")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_hide"));
		}
		
		public void PiggyBankBtn_more()
		{
			Log.Info("Sending event PiggyBankBtn more");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("more")));
		}
		
		public void PiggyBankBtn_more_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn more");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("more")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("more"));
		}
		
		/// <summary>
		/// Fires "piggy_rush", which is distinct from the plain piggy_ state events above, on the
		/// same _piggyBankBtn state machine.
		/// </summary>
		public void PiggyBankBtn_piggy_rush()
		{
			Log.Info("Sending event PiggyBankBtn piggy_rush");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush")));
		}
		
		public void PiggyBankBtn_piggy_rush_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn piggy_rush");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush"));
		}
		
		public void PiggyBankBtn_rocket()
		{
			Log.Info("Sending event PiggyBankBtn rocket");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket")));
		}
		
		public void PiggyBankBtn_rocket_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn rocket");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket"));
		}
		
		/// <summary>
		/// Sends "sale" to the piggy-bank button only. It is unrelated to the
		/// game_highRollerRoom_sale mode event, which goes to _topPanelMode.
		/// </summary>
		public void PiggyBankBtn_sale()
		{
			Log.Info("Sending event PiggyBankBtn sale");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale")));
		}
		
		public void PiggyBankBtn_sale_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn sale");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale"));
		}
		
		/// <summary>
		/// Uses the literal "ribon_hide" exactly as it stands. Changing its spelling here would
		/// send an event name the state machine may not recognise.
		/// </summary>
		public void PiggyBankBtn_ribon_hide()
		{
			Log.Info("Sending event PiggyBankBtn ribon_hide");
			ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide")));
		}
		
		public void PiggyBankBtn_ribon_hide_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event PiggyBankBtn ribon_hide");
				ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide")));
			}
			else
				_piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide"));
		}
		
		/// <summary>
		/// Only two events reach _tutorialBtn from this file, both for the click sound. They mirror
		/// the PiggyBankBtn pair in name and pattern but drive a different state machine.
		/// </summary>
		public void TutorialBtn_click_sound_play()
		{
			Log.Info("Sending event TutorialBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void TutorialBtn_click_sound_play_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event TutorialBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
				_tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
		
		public void TutorialBtn_click_sound_default()
		{
			Log.Info("Sending event TutorialBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		/// <summary>
		/// Called with marshal false, this runs SendEvent on _tutorialBtn's state machine directly
		/// in the caller's frame, so any exception it raises surfaces here rather than inside
		/// ContextMarshaller.
		/// </summary>
		public void TutorialBtn_click_sound_default_Sync(bool marshal = true)
		{	
			if (marshal)
			{
				Log.Info("Sending event TutorialBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
				_tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
	}
}
