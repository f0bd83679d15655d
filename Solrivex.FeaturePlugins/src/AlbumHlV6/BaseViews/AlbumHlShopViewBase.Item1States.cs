/*
 * Gives the shop view one public trigger per named event for several of its state-machine members,
 * each trigger sending a ParamEvent<string> carrying a fixed event name to that member's
 * StateMachine. Most events come as a pair: a plain method that logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as context, and a _Sync method that either logs
 * and goes through ContextMarshaller.Marshal or, with marshal set to false, sends directly on the
 * calling thread. The triggers call no other method here and need no call order among themselves.
 * Between triggers aimed at the same member only the string literal differs, so the string, not
 * the method name, is what the state machine receives.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
public partial class AlbumHlShopViewBase : Node
{
	/// <summary>
	/// Queues the pack_1 event for _item_2iconAnimStatesiconsStates and returns straight away;
	/// whatever MarshalAsync returns is discarded, so a caller has no way to wait on the send
	/// through this method.
	/// </summary>
	public void item_2iconAnimStatesiconsStates_pack_1()
	{
		// The log text joins member and event with a space rather than the underscore used in the
		// method name, so search logs for "item_2iconAnimStatesiconsStates pack_1", not for the
		// method name.
		Log.Info("Sending event item_2iconAnimStatesiconsStates pack_1");
		// The member, its StateMachine and the new ParamEvent are all read or built inside the
		// lambda, so they are evaluated when the marshaller runs it, not when this method is
		// called; a member replaced in between receives the event in its new form.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_1")));
	}

	/// <summary>
	/// Sends the same event as the method above, but the caller picks the path: the default true
	/// routes through ContextMarshaller.Marshal, while false skips both the log line and the
	/// marshaller and calls SendEvent on whatever thread invokes this method.
	/// </summary>
	public void item_2iconAnimStatesiconsStates_pack_1_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_2iconAnimStatesiconsStates pack_1");
			// Marshal receives the same Game argument that MarshalAsync gets above, so both
			// variants name the same context and only the marshaller call differs.
			Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_1")));
		}
		else
		{
			// There is no Log.Info on this branch, so sends made with marshal set to false leave
			// no "Sending event" entry in the log.
			_item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_1"));
		}
	}

	/// <summary>
	/// From here the triggers target _item_1buyBtn; dis, hide_btn, up, hide_bg_btn and show_bg_btn
	/// are separate event names sent to the same StateMachine, one method pair per name.
	/// </summary>
	public void item_1buyBtn_dis()
	{
		Log.Info("Sending event item_1buyBtn dis");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis")));
	}

	/// <summary>
	/// Each _Sync method repeats this if/else shape inline rather than calling a shared helper, so
	/// changing the logging or marshalling policy means editing every pair.
	/// </summary>
	public void item_1buyBtn_dis_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtn dis");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis")));
		}
		else
		{
			_item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis"));
		}
	}

	/// <summary>
	/// hide_btn and hide_bg_btn below are different literals; renaming a method leaves the string
	/// the state machine sees unchanged, while editing the literal changes which event is sent.
	/// </summary>
	public void item_1buyBtn_hide_btn()
	{
		Log.Info("Sending event item_1buyBtn hide_btn");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_btn")));
	}

	public void item_1buyBtn_hide_btn_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtn hide_btn");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_btn")));
		}
		else
		{
			_item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_btn"));
		}
	}

	public void item_1buyBtn_up()
	{
		Log.Info("Sending event item_1buyBtn up");
		// Every trigger name is built the same way: the member name without its leading
		// underscore, an underscore, then the event literal, with _Sync added for the variant that
		// takes the marshal flag.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
	}

	public void item_1buyBtn_up_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtn up");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
		}
		else
		{
			_item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up"));
		}
	}

	public void item_1buyBtn_hide_bg_btn()
	{
		Log.Info("Sending event item_1buyBtn hide_bg_btn");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_bg_btn")));
	}

	public void item_1buyBtn_hide_bg_btn_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtn hide_bg_btn");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_bg_btn")));
		}
		else
		{
			_item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_bg_btn"));
		}
	}

	/// <summary>
	/// show_bg_btn and hide_bg_btn go to the same StateMachine; this code sends whichever is called
	/// and keeps no record of which was sent last, so the resulting state depends only on the order
	/// in which callers invoke them.
	/// </summary>
	public void item_1buyBtn_show_bg_btn()
	{
		Log.Info("Sending event item_1buyBtn show_bg_btn");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"show_bg_btn")));
	}

	public void item_1buyBtn_show_bg_btn_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtn show_bg_btn");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"show_bg_btn")));
		}
		else
		{
			_item_1buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"show_bg_btn"));
		}
	}

	/// <summary>
	/// These triggers target _item_1buyBtntextBtnStates, a member separate from _item_1buyBtn, so
	/// free, timer and diamonds are sent only to its own StateMachine.
	/// </summary>
	public void item_1buyBtntextBtnStates_free()
	{
		Log.Info("Sending event item_1buyBtntextBtnStates free");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"free")));
	}

	public void item_1buyBtntextBtnStates_free_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtntextBtnStates free");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"free")));
		}
		else
		{
			_item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"free"));
		}
	}

	public void item_1buyBtntextBtnStates_timer()
	{
		Log.Info("Sending event item_1buyBtntextBtnStates timer");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"timer")));
	}

	/// <summary>
	/// With marshal true, Marshal is handed the lambda and this method returns once that call
	/// returns; with false, SendEvent runs inline. Either way a fresh ParamEvent is built for each
	/// send, so no event object is shared between calls.
	/// </summary>
	public void item_1buyBtntextBtnStates_timer_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtntextBtnStates timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"timer")));
		}
		else
		{
			_item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"timer"));
		}
	}

	public void item_1buyBtntextBtnStates_diamonds()
	{
		Log.Info("Sending event item_1buyBtntextBtnStates diamonds");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"diamonds")));
	}

	public void item_1buyBtntextBtnStates_diamonds_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1buyBtntextBtnStates diamonds");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"diamonds")));
		}
		else
		{
			_item_1buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>(@"diamonds"));
		}
	}

	/// <summary>
	/// These triggers target _item_1textStates. The names packs and pack, and cards and card, are
	/// distinct literals, so each pair reaches the StateMachine as two different events; merging
	/// those methods would change what is sent.
	/// </summary>
	public void item_1textStates_packs()
	{
		Log.Info("Sending event item_1textStates packs");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"packs")));
	}

	public void item_1textStates_packs_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1textStates packs");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"packs")));
		}
		else
		{
			_item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"packs"));
		}
	}

	public void item_1textStates_coins()
	{
		Log.Info("Sending event item_1textStates coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"coins")));
	}

	public void item_1textStates_coins_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1textStates coins");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"coins")));
		}
		else
		{
			_item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"coins"));
		}
	}

	/// <summary>
	/// joker is also sent to _item_1iconAnimStatesiconsStates further down; this method sends it
	/// only to _item_1textStates, so the two members receive it through separate calls.
	/// </summary>
	public void item_1textStates_joker()
	{
		Log.Info("Sending event item_1textStates joker");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"joker")));
	}

	public void item_1textStates_joker_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1textStates joker");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"joker")));
		}
		else
		{
			_item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"joker"));
		}
	}

	public void item_1textStates_cards()
	{
		Log.Info("Sending event item_1textStates cards");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"cards")));
	}

	public void item_1textStates_cards_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1textStates cards");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"cards")));
		}
		else
		{
			_item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"cards"));
		}
	}

	/// <summary>
	/// hide_text is another plain event name for _item_1textStates; like every event here it
	/// carries nothing beyond the string inside the ParamEvent.
	/// </summary>
	public void item_1textStates_hide_text()
	{
		Log.Info("Sending event item_1textStates hide_text");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"hide_text")));
	}

	public void item_1textStates_hide_text_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1textStates hide_text");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"hide_text")));
		}
		else
		{
			_item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"hide_text"));
		}
	}

	public void item_1textStates_card()
	{
		Log.Info("Sending event item_1textStates card");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"card")));
	}

	public void item_1textStates_card_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1textStates card");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"card")));
		}
		else
		{
			_item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"card"));
		}
	}

	public void item_1textStates_pack()
	{
		Log.Info("Sending event item_1textStates pack");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack")));
	}

	public void item_1textStates_pack_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1textStates pack");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack")));
		}
		else
		{
			_item_1textStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack"));
		}
	}

	/// <summary>
	/// These triggers target _item_1iconAnimStates, which receives anim and default; the
	/// iconsStates member that follows is a different target with its own event names.
	/// </summary>
	public void item_1iconAnimStates_anim()
	{
		Log.Info("Sending event item_1iconAnimStates anim");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>(@"anim")));
	}

	public void item_1iconAnimStates_anim_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStates anim");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>(@"anim")));
		}
		else
		{
			_item_1iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>(@"anim"));
		}
	}

	/// <summary>
	/// Sending default is just another named event to this StateMachine; the method itself resets
	/// no member and touches no state of the view.
	/// </summary>
	public void item_1iconAnimStates_default()
	{
		Log.Info("Sending event item_1iconAnimStates default");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>(@"default")));
	}

	public void item_1iconAnimStates_default_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStates default");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>(@"default")));
		}
		else
		{
			_item_1iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>(@"default"));
		}
	}

	/// <summary>
	/// These triggers target _item_1iconAnimStatesiconsStates with gold, packs, joker, hide_icon,
	/// scratch_badge and the numbered pack events; the numbered ones appear out of numeric order,
	/// which has no effect because each method is called on its own.
	/// </summary>
	public void item_1iconAnimStatesiconsStates_gold()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates gold");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold")));
	}

	public void item_1iconAnimStatesiconsStates_gold_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates gold");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold"));
		}
	}

	public void item_1iconAnimStatesiconsStates_packs()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates packs");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"packs")));
	}

	public void item_1iconAnimStatesiconsStates_packs_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates packs");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"packs")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"packs"));
		}
	}

	public void item_1iconAnimStatesiconsStates_joker()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates joker");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"joker")));
	}

	public void item_1iconAnimStatesiconsStates_joker_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates joker");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"joker")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"joker"));
		}
	}

	public void item_1iconAnimStatesiconsStates_hide_icon()
	{
		// The log entry is written on the caller's thread before the marshaller receives the
		// lambda, so its position in the log reflects the call, not the moment the event is
		// delivered.
		Log.Info("Sending event item_1iconAnimStatesiconsStates hide_icon");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"hide_icon")));
	}

	public void item_1iconAnimStatesiconsStates_hide_icon_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates hide_icon");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"hide_icon")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"hide_icon"));
		}
	}

	public void item_1iconAnimStatesiconsStates_scratch_badge()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates scratch_badge");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"scratch_badge")));
	}

	public void item_1iconAnimStatesiconsStates_scratch_badge_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates scratch_badge");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"scratch_badge")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"scratch_badge"));
		}
	}

	/// <summary>
	/// pack_4 follows the same naming as pack_1 on _item_2iconAnimStatesiconsStates at the top of
	/// the file, but each method reaches only the member written in its own lambda.
	/// </summary>
	public void item_1iconAnimStatesiconsStates_pack_4()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates pack_4");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_4")));
	}

	public void item_1iconAnimStatesiconsStates_pack_4_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates pack_4");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_4")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_4"));
		}
	}

	public void item_1iconAnimStatesiconsStates_pack_5()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates pack_5");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_5")));
	}

	public void item_1iconAnimStatesiconsStates_pack_5_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates pack_5");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_5")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_5"));
		}
	}

	public void item_1iconAnimStatesiconsStates_pack_2()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates pack_2");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_2")));
	}

	public void item_1iconAnimStatesiconsStates_pack_2_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates pack_2");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_2")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_2"));
		}
	}

	public void item_1iconAnimStatesiconsStates_pack_3()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates pack_3");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_3")));
	}

	public void item_1iconAnimStatesiconsStates_pack_3_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates pack_3");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_3")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_3"));
		}
	}

	/// <summary>
	/// This pack_1 trigger matches the first one in the file in every respect except its target,
	/// _item_1iconAnimStatesiconsStates instead of _item_2iconAnimStatesiconsStates.
	/// </summary>
	public void item_1iconAnimStatesiconsStates_pack_1()
	{
		Log.Info("Sending event item_1iconAnimStatesiconsStates pack_1");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_1")));
	}

	public void item_1iconAnimStatesiconsStates_pack_1_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_1iconAnimStatesiconsStates pack_1");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_1")));
		}
		else
		{
			_item_1iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>(@"pack_1"));
		}
	}

	/// <summary>
	/// The _item_0buyBtn triggers mirror the _item_1buyBtn ones event for event, each sending the
	/// same literal to a different member's StateMachine.
	/// </summary>
	public void item_0buyBtn_dis()
	{
		Log.Info("Sending event item_0buyBtn dis");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis")));
	}

	public void item_0buyBtn_dis_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_0buyBtn dis");
			// Because the log line comes before the Marshal call, the entry is written even if the
			// marshalled send throws or never completes.
			Pulse.ContextMarshaller.Marshal(Game, () => _item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis")));
		}
		else
		{
			_item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis"));
		}
	}

	public void item_0buyBtn_hide_btn()
	{
		Log.Info("Sending event item_0buyBtn hide_btn");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_btn")));
	}

	public void item_0buyBtn_hide_btn_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_0buyBtn hide_btn");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_btn")));
		}
		else
		{
			_item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_btn"));
		}
	}

	public void item_0buyBtn_up()
	{
		Log.Info("Sending event item_0buyBtn up");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
	}

	public void item_0buyBtn_up_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event item_0buyBtn up");
			Pulse.ContextMarshaller.Marshal(Game, () => _item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
		}
		else
		{
			_item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up"));
		}
	}

	/// <summary>
	/// Queues hide_bg_btn for _item_0buyBtn in the same order as the other plain triggers: log
	/// first, then MarshalAsync with Game, with the member lookup and the send both deferred to the
	/// lambda.
	/// </summary>
	public void item_0buyBtn_hide_bg_btn()
	{
		Log.Info("Sending event item_0buyBtn hide_bg_btn");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_0buyBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide_bg_btn")));
	}
}
}
