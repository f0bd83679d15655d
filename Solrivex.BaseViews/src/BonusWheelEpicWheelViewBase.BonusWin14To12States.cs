/*
 * Drives the bonus-win displays by turning named method calls into string events for six state
 * machines, each reached through the StateMachine of one field. The fields _bonusWin_14,
 * _bonusWin_13 and _bonusWin_12 take reward events such as coins, jackpot, mega_wheel or
 * xp_booster. Their XPDuration counterparts take hours or minutes. Each event has up to two entry
 * points on the same field. The plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method logs and uses
 * ContextMarshaller.Marshal by default, or skips both the log and the marshaller when marshal is
 * false.
 */
namespace Solrivex.BaseViews
{
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;
	using Pulse.Components;
	using Solrivex.Common.Controllers;

	public partial class BonusWheelEpicWheelViewBase : global::Pulse.Scene.Node
	{
		
		/// <summary>
		/// Sends epic_wheel to the _bonusWin_14 state machine. The default marshal = true logs the
		/// send and routes it through ContextMarshaller.Marshal with Game. Passing false sends
		/// directly from the current context without logging.
		/// </summary>
		public void BonusWin_14_epic_wheel_Sync(bool marshal = true)
		{
				// Both branches send the same event. They differ only in whether the log line and
				// the marshaller are used.
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14 epic_wheel");
					// The lambda reads this._bonusWin_14 when the marshaller runs it, not when
					// this method is called, so whichever object the field holds at that moment
					// gets the event.
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));});
				} else {
					// Direct path: there is no Log.Info here, so sends made with marshal false
					// leave no trace in the log.
					this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				}
		}
		/// <summary>
		/// Asynchronous form of contest_booster for _bonusWin_14. It writes the log line at call
		/// time, then hands the send to MarshalAsync.
		/// </summary>
		public void BonusWin_14_contest_booster()
		{
					Log.Info("Sending event BonusWin_14 contest_booster");
					// A new ParamEvent<string> is built inside the lambda each time it runs, so
					// repeated calls never share an event object.
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));});
		}
		/// <summary>
		/// Sends the same contest_booster event as the method above, but through Marshal rather
		/// than MarshalAsync, or straight to the state machine when marshal is false.
		/// </summary>
		public void BonusWin_14_contest_booster_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14 contest_booster");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));});
				} else {
					this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				}
		}
		/// <summary>
		/// Logs, then passes the xp_booster_timer send for _bonusWin_14 to MarshalAsync. The log
		/// line is therefore written before the event is handed over.
		/// </summary>
		public void BonusWin_14_xp_booster_timer()
		{
					Log.Info("Sending event BonusWin_14 xp_booster_timer");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));});
		}
		/// <summary>
		/// The event text appears in the log line and in both send paths. Renaming it means
		/// changing every copy here and in the method above, so the log keeps matching what is
		/// sent.
		/// </summary>
		public void BonusWin_14_xp_booster_timer_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14 xp_booster_timer");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));});
				} else {
					this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				}
		}
		/// <summary>
		/// Sends contest_booster_multiplier to _bonusWin_14 through MarshalAsync, after the log
		/// line.
		/// </summary>
		public void BonusWin_14_contest_booster_multiplier()
		{
					Log.Info("Sending event BonusWin_14 contest_booster_multiplier");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));});
		}
		/// <summary>
		/// With marshal true this mirrors the method above except for the marshaller call. With
		/// false it bypasses Game entirely.
		/// </summary>
		public void BonusWin_14_contest_booster_multiplier_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14 contest_booster_multiplier");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));});
				} else {
					this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				}
		}
		/// <summary>
		/// Sends mega_wheel to _bonusWin_14 through MarshalAsync. The method returns void, so
		/// callers cannot observe when or whether the state machine handled the event.
		/// </summary>
		public void BonusWin_14_mega_wheel()
		{
					Log.Info("Sending event BonusWin_14 mega_wheel");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));});
		}
		/// <summary>
		/// Sync counterpart for mega_wheel on _bonusWin_14.
		/// </summary>
		public void BonusWin_14_mega_wheel_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14 mega_wheel");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));});
				} else {
					this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				}
		}
		/// <summary>
		/// Sends the coins event to _bonusWin_14 via MarshalAsync.
		/// </summary>
		public void BonusWin_14_coins()
		{
					Log.Info("Sending event BonusWin_14 coins");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));});
		}
		/// <summary>
		/// For example, BonusWin_14_coins_Sync(false) sends coins immediately and writes nothing to
		/// the log. BonusWin_14_coins_Sync() logs first and goes through Marshal.
		/// </summary>
		public void BonusWin_14_coins_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14 coins");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));});
				} else {
					this._bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				}
		}
		/// <summary>
		/// Events here go only to _bonusWin_14XPDuration, never to _bonusWin_14, even though the
		/// log prefix looks alike.
		/// </summary>
		public void BonusWin_14XPDuration_hours()
		{
					Log.Info("Sending event BonusWin_14XPDuration hours");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
		}
		/// <summary>
		/// Sends hours to _bonusWin_14XPDuration. The log text puts the field name and the event,
		/// separated by a space, in the same format as every other method here.
		/// </summary>
		public void BonusWin_14XPDuration_hours_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14XPDuration hours");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
				} else {
					this._bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				}
		}
		/// <summary>
		/// Sends minutes to _bonusWin_14XPDuration through MarshalAsync. Hours and minutes are
		/// separate events on the same machine, each sent by its own call.
		/// </summary>
		public void BonusWin_14XPDuration_minutes()
		{
					Log.Info("Sending event BonusWin_14XPDuration minutes");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));});
		}
		/// <summary>
		/// Sync variant of minutes for _bonusWin_14XPDuration.
		/// </summary>
		public void BonusWin_14XPDuration_minutes_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_14XPDuration minutes");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));});
				} else {
					this._bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				}
		}
		/// <summary>
		/// Sends jackpot to _bonusWin_13 via MarshalAsync. The methods from here through the 13
		/// group address only _bonusWin_13 and _bonusWin_13XPDuration.
		/// </summary>
		public void BonusWin_13_jackpot()
		{
					Log.Info("Sending event BonusWin_13 jackpot");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));});
		}
		/// <summary>
		/// Sync jackpot for _bonusWin_13. Callers who omit the argument get the logged, marshalled
		/// path.
		/// </summary>
		public void BonusWin_13_jackpot_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 jackpot");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				}
		}
		/// <summary>
		/// Sends xp_booster to _bonusWin_13. It is a different event string from
		/// xp_booster_multiplier and xp_booster_timer, which have their own methods.
		/// </summary>
		public void BonusWin_13_xp_booster()
		{
					Log.Info("Sending event BonusWin_13 xp_booster");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));});
		}
		/// <summary>
		/// Sync variant of xp_booster on _bonusWin_13.
		/// </summary>
		public void BonusWin_13_xp_booster_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 xp_booster");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				}
		}
		/// <summary>
		/// Sends xp_booster_multiplier to _bonusWin_13 via MarshalAsync.
		/// </summary>
		public void BonusWin_13_xp_booster_multiplier()
		{
					Log.Info("Sending event BonusWin_13 xp_booster_multiplier");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));});
		}
		/// <summary>
		/// With marshal false the send happens before this method returns, on whatever context
		/// called it.
		/// </summary>
		public void BonusWin_13_xp_booster_multiplier_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 xp_booster_multiplier");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				}
		}
		/// <summary>
		/// Sends bonus_wheel to _bonusWin_13 via MarshalAsync.
		/// </summary>
		public void BonusWin_13_bonus_wheel()
		{
					Log.Info("Sending event BonusWin_13 bonus_wheel");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));});
		}
		/// <summary>
		/// Sync variant of bonus_wheel for _bonusWin_13.
		/// </summary>
		public void BonusWin_13_bonus_wheel_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 bonus_wheel");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				}
		}
		/// <summary>
		/// Sends epic_wheel to _bonusWin_13. The same event name goes to _bonusWin_14 and
		/// _bonusWin_12 through their own methods, and each machine receives it separately.
		/// </summary>
		public void BonusWin_13_epic_wheel()
		{
					Log.Info("Sending event BonusWin_13 epic_wheel");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));});
		}
		/// <summary>
		/// Sync variant of epic_wheel for _bonusWin_13.
		/// </summary>
		public void BonusWin_13_epic_wheel_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 epic_wheel");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				}
		}
		/// <summary>
		/// Sends contest_booster to _bonusWin_13 via MarshalAsync.
		/// </summary>
		public void BonusWin_13_contest_booster()
		{
					Log.Info("Sending event BonusWin_13 contest_booster");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));});
		}
		/// <summary>
		/// Sync variant of contest_booster for _bonusWin_13. The marshal flag chooses between
		/// Marshal and a direct send.
		/// </summary>
		public void BonusWin_13_contest_booster_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 contest_booster");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				}
		}
		/// <summary>
		/// Sends xp_booster_timer to _bonusWin_13 through MarshalAsync.
		/// </summary>
		public void BonusWin_13_xp_booster_timer()
		{
					Log.Info("Sending event BonusWin_13 xp_booster_timer");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));});
		}
		/// <summary>
		/// Sync variant of xp_booster_timer for _bonusWin_13.
		/// </summary>
		public void BonusWin_13_xp_booster_timer_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 xp_booster_timer");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				}
		}
		/// <summary>
		/// Sends contest_booster_multiplier to _bonusWin_13 via MarshalAsync.
		/// </summary>
		public void BonusWin_13_contest_booster_multiplier()
		{
					Log.Info("Sending event BonusWin_13 contest_booster_multiplier");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));});
		}
		/// <summary>
		/// Sync variant of contest_booster_multiplier for _bonusWin_13.
		/// </summary>
		public void BonusWin_13_contest_booster_multiplier_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 contest_booster_multiplier");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				}
		}
		/// <summary>
		/// Sends mega_wheel to _bonusWin_13 via MarshalAsync.
		/// </summary>
		public void BonusWin_13_mega_wheel()
		{
					Log.Info("Sending event BonusWin_13 mega_wheel");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));});
		}
		/// <summary>
		/// Sync variant of mega_wheel for _bonusWin_13.
		/// </summary>
		public void BonusWin_13_mega_wheel_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 mega_wheel");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				}
		}
		/// <summary>
		/// Sends coins to _bonusWin_13 via MarshalAsync.
		/// </summary>
		public void BonusWin_13_coins()
		{
					Log.Info("Sending event BonusWin_13 coins");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));});
		}
		/// <summary>
		/// Sync variant of coins for _bonusWin_13.
		/// </summary>
		public void BonusWin_13_coins_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13 coins");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));});
				} else {
					this._bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				}
		}
		/// <summary>
		/// Sends hours to _bonusWin_13XPDuration, a separate field from _bonusWin_13, through
		/// MarshalAsync.
		/// </summary>
		public void BonusWin_13XPDuration_hours()
		{
					Log.Info("Sending event BonusWin_13XPDuration hours");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
		}
		/// <summary>
		/// Sync variant of hours for _bonusWin_13XPDuration.
		/// </summary>
		public void BonusWin_13XPDuration_hours_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13XPDuration hours");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
				} else {
					this._bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				}
		}
		/// <summary>
		/// Sends minutes to _bonusWin_13XPDuration through MarshalAsync.
		/// </summary>
		public void BonusWin_13XPDuration_minutes()
		{
					Log.Info("Sending event BonusWin_13XPDuration minutes");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));});
		}
		/// <summary>
		/// Sync variant of minutes for _bonusWin_13XPDuration.
		/// </summary>
		public void BonusWin_13XPDuration_minutes_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_13XPDuration minutes");
					// As in every marshalled branch, the field is read inside the lambda, so it is
					// resolved when Marshal runs the lambda.
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));});
				} else {
					this._bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				}
		}
		/// <summary>
		/// Sends jackpot to _bonusWin_12 via MarshalAsync. The methods from here on address only
		/// _bonusWin_12 and _bonusWin_12XPDuration.
		/// </summary>
		public void BonusWin_12_jackpot()
		{
					Log.Info("Sending event BonusWin_12 jackpot");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));});
		}
		/// <summary>
		/// Sync variant of jackpot for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_jackpot_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 jackpot");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				}
		}
		/// <summary>
		/// Sends xp_booster to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_xp_booster()
		{
					Log.Info("Sending event BonusWin_12 xp_booster");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));});
		}
		/// <summary>
		/// Sync variant of xp_booster for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_xp_booster_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 xp_booster");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				}
		}
		/// <summary>
		/// Sends xp_booster_multiplier to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_xp_booster_multiplier()
		{
					Log.Info("Sending event BonusWin_12 xp_booster_multiplier");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));});
		}
		/// <summary>
		/// Sync variant of xp_booster_multiplier for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_xp_booster_multiplier_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 xp_booster_multiplier");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				}
		}
		/// <summary>
		/// Sends bonus_wheel to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_bonus_wheel()
		{
					Log.Info("Sending event BonusWin_12 bonus_wheel");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));});
		}
		/// <summary>
		/// Sync variant of bonus_wheel for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_bonus_wheel_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 bonus_wheel");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				}
		}
		/// <summary>
		/// Sends epic_wheel to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_epic_wheel()
		{
					Log.Info("Sending event BonusWin_12 epic_wheel");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));});
		}
		/// <summary>
		/// Sync variant of epic_wheel for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_epic_wheel_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 epic_wheel");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				}
		}
		/// <summary>
		/// Sends contest_booster to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_contest_booster()
		{
					Log.Info("Sending event BonusWin_12 contest_booster");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));});
		}
		/// <summary>
		/// Sync variant of contest_booster for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_contest_booster_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 contest_booster");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				}
		}
		/// <summary>
		/// Sends xp_booster_timer to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_xp_booster_timer()
		{
					Log.Info("Sending event BonusWin_12 xp_booster_timer");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));});
		}
		/// <summary>
		/// Sync variant of xp_booster_timer for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_xp_booster_timer_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 xp_booster_timer");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				}
		}
		/// <summary>
		/// Sends contest_booster_multiplier to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_contest_booster_multiplier()
		{
					Log.Info("Sending event BonusWin_12 contest_booster_multiplier");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));});
		}
		/// <summary>
		/// Sync variant of contest_booster_multiplier for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_contest_booster_multiplier_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 contest_booster_multiplier");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				}
		}
		/// <summary>
		/// Sends mega_wheel to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_mega_wheel()
		{
					Log.Info("Sending event BonusWin_12 mega_wheel");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));});
		}
		/// <summary>
		/// Sync variant of mega_wheel for _bonusWin_12.
		/// </summary>
		public void BonusWin_12_mega_wheel_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 mega_wheel");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				}
		}
		/// <summary>
		/// Sends coins to _bonusWin_12 via MarshalAsync.
		/// </summary>
		public void BonusWin_12_coins()
		{
					Log.Info("Sending event BonusWin_12 coins");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));});
		}
		/// <summary>
		/// Sync variant of coins for _bonusWin_12. Calling it twice sends two separate coins
		/// events, because nothing here checks for duplicates.
		/// </summary>
		public void BonusWin_12_coins_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12 coins");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));});
				} else {
					this._bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				}
		}
		/// <summary>
		/// Sends hours to _bonusWin_12XPDuration through MarshalAsync.
		/// </summary>
		public void BonusWin_12XPDuration_hours()
		{
					Log.Info("Sending event BonusWin_12XPDuration hours");
					ContextMarshaller.MarshalAsync(Game, () => {this._bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
		}
		/// <summary>
		/// Sync variant of hours for _bonusWin_12XPDuration. With marshal false, no log line is
		/// written.
		/// </summary>
		public void BonusWin_12XPDuration_hours_Sync(bool marshal = true)
		{
				if (marshal) 
				{
					Log.Info("Sending event BonusWin_12XPDuration hours");
					ContextMarshaller.Marshal(Game, () => {this._bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
				} else {
					this._bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				}
		}
	}
}
