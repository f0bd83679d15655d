/*
 * Routes named string events to the state machines of several bonus-win nodes held in fields
 * shared with the rest of this partial class: _bonusWin_9, _bonusWin_10, _bonusWin_11 and the
 * XPDuration nodes for 10, 11 and 12. Events mostly come in pairs. The plain method logs and hands
 * the send to ContextMarshaller.MarshalAsync with Game as the context. The _Sync method, by
 * default, logs and goes through ContextMarshaller.Marshal; with marshal set to false it skips
 * both the log and the marshaller and sends on the caller's thread. Each event is a fresh
 * ParamEvent<string> whose literal is the only thing that differs between methods aimed at the
 * same node.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Particles;
using System.Xml.Serialization;
using MetroLog;
using Solrivex.Common;
using Pulse.Components;
using Pulse.Events;
using Pulse.Utils;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node
	{
		/// <summary>
		/// Hands the "minutes" event for _bonusWin_12XPDuration to ContextMarshaller.MarshalAsync
		/// and does nothing after that call, so any work after the send happens inside the
		/// marshaller, not here.
		/// </summary>
		public void BonusWin_12XPDuration_minutes()
		{
			// The log text matches the one in the _Sync variant, so a log entry alone does not
			// show whether MarshalAsync or Marshal carried the event.
			Log.Info("Sending event BonusWin_12XPDuration minutes", null);
			// The lambda captures this, not the node, so _bonusWin_12XPDuration is read when the
			// marshaller runs the lambda; if the field is reassigned in between, the newer node
			// gets the event.
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			// Changing this literal changes the event name the state machine receives; the other
			// methods for this node differ only in this string.
			_bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// marshal defaults to true, so a bare call logs and goes through
		/// ContextMarshaller.Marshal; passing false is only meant for callers already running where
		/// the send should happen.
		/// </summary>
		public void BonusWin_12XPDuration_minutes_Sync(bool marshal = true)
		{
			// This flag controls both routing and logging: true logs and marshals, false does
			// neither.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12XPDuration minutes", null);
				// Marshal is used here where the plain method uses MarshalAsync; the target
				// context, Game, and the event are the same.
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				// Direct path with no log line and no marshaller:
				// BonusWin_12XPDuration_minutes_Sync(false) sends "minutes" on the calling thread
				// and leaves nothing in the log.
				_bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Same pattern aimed at _bonusWin_11, whose events cover jackpot, boosters, timers, wheels
		/// and coins, unlike the XPDuration nodes, which only receive hours or minutes.
		/// </summary>
		public void BonusWin_11_jackpot()
		{
			Log.Info("Sending event BonusWin_11 jackpot", null);
			// The log line above runs before this call on the caller's thread, while the send runs
			// wherever the marshaller executes the lambda.
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			// "jackpot" is sent to _bonusWin_11 only; the same literal sent to _bonusWin_10 or
			// _bonusWin_9 goes through separate methods and separate state machines.
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// Default true mirrors BonusWin_11_jackpot except that Marshal replaces MarshalAsync.
		/// </summary>
		public void BonusWin_11_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 jackpot", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				// Sends without logging, so calls with marshal set to false cannot be traced
				// through the "Sending event" messages.
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Two-part names such as xp_booster are kept as one literal with its underscore, so the
		/// method name and the event string line up word for word.
		/// </summary>
		public void BonusWin_11_xp_booster()
		{
			Log.Info("Sending event BonusWin_11 xp_booster", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		/// <summary>
		/// Both branches send the same "xp_booster" event; only the thread it runs on and the
		/// presence of a log entry differ.
		/// </summary>
		public void BonusWin_11_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 xp_booster", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// "xp_booster_multiplier" is a separate literal from "xp_booster", so the state machine
		/// receives two distinct event names, not one event with a parameter.
		/// </summary>
		public void BonusWin_11_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_11 xp_booster_multiplier", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		public void BonusWin_11_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 xp_booster_multiplier", null);
				// Marshal takes the same two arguments as MarshalAsync, the Game context and a
				// parameterless lambda.
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel"; the wheel events here and below (bonus_wheel, epic_wheel,
		/// mega_wheel) are separate literals with separate methods.
		/// </summary>
		public void BonusWin_11_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_11 bonus_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		/// <summary>
		/// With marshal left true this behaves like BonusWin_11_bonus_wheel apart from the
		/// marshaller call used.
		/// </summary>
		public void BonusWin_11_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 bonus_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Identical in shape to the other _bonusWin_11 methods; only the "epic_wheel" literal
		/// differs.
		/// </summary>
		public void BonusWin_11_epic_wheel()
		{
			Log.Info("Sending event BonusWin_11 epic_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		public void BonusWin_11_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// Logging sits inside the marshal branch, so it is skipped together with
				// marshalling when the flag is false.
				Log.Info("Sending event BonusWin_11 epic_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_11 through MarshalAsync.
		/// </summary>
		public void BonusWin_11_contest_booster()
		{
			Log.Info("Sending event BonusWin_11 contest_booster", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		public void BonusWin_11_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 contest_booster", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				// On this path the caller's thread touches _bonusWin_11.StateMachine directly,
				// with nothing between the call and the send.
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// "xp_booster_timer" goes to the _bonusWin_11 state machine, not to
		/// _bonusWin_11XPDuration, even though the hours and minutes events live on that separate
		/// node.
		/// </summary>
		public void BonusWin_11_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_11 xp_booster_timer", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		public void BonusWin_11_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 xp_booster_timer", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// "contest_booster_multiplier" is distinct from "contest_booster", in the same way as the
		/// two xp_booster names above.
		/// </summary>
		public void BonusWin_11_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_11 contest_booster_multiplier", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		public void BonusWin_11_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 contest_booster_multiplier", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_11 through MarshalAsync.
		/// </summary>
		public void BonusWin_11_mega_wheel()
		{
			Log.Info("Sending event BonusWin_11 mega_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		public void BonusWin_11_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 mega_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins" through MarshalAsync; this is the last _bonusWin_11 event before the
		/// XPDuration node for 11.
		/// </summary>
		public void BonusWin_11_coins()
		{
			Log.Info("Sending event BonusWin_11 coins", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		/// <summary>
		/// For example, BonusWin_11_coins_Sync() logs "Sending event BonusWin_11 coins" and
		/// marshals, while BonusWin_11_coins_Sync(false) only sends.
		/// </summary>
		public void BonusWin_11_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11 coins", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Targets _bonusWin_11XPDuration, a separate field from _bonusWin_11, so these hours
		/// events go to a different state machine.
		/// </summary>
		public void BonusWin_11XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_11XPDuration hours", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		/// <summary>
		/// Same default-true routing as the other _Sync methods, aimed at _bonusWin_11XPDuration.
		/// </summary>
		public void BonusWin_11XPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11XPDuration hours", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// "minutes" here goes to _bonusWin_11XPDuration; the identical literal at the top of the
		/// file goes to _bonusWin_12XPDuration.
		/// </summary>
		public void BonusWin_11XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_11XPDuration minutes", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		public void BonusWin_11XPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_11XPDuration minutes", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// From here the same set of event names is repeated against _bonusWin_10, in the same
		/// order as for _bonusWin_11.
		/// </summary>
		public void BonusWin_10_jackpot()
		{
			Log.Info("Sending event BonusWin_10 jackpot", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// A renamed copy of BonusWin_11_jackpot_Sync; editing one does not change the other, so
		/// fixes to the pattern must be repeated per node.
		/// </summary>
		public void BonusWin_10_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 jackpot", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		public void BonusWin_10_xp_booster()
		{
			Log.Info("Sending event BonusWin_10 xp_booster", null);
			// MarshalAsync again, with Game as the context; the field read inside the lambda is
			// _bonusWin_10.
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		public void BonusWin_10_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 xp_booster", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		public void BonusWin_10_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_10 xp_booster_multiplier", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		/// <summary>
		/// The log text names BonusWin_10, matching the field used in both branches below.
		/// </summary>
		public void BonusWin_10_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 xp_booster_multiplier", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// "bonus_wheel" for _bonusWin_10.
		/// </summary>
		public void BonusWin_10_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_10 bonus_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		public void BonusWin_10_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 bonus_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		public void BonusWin_10_epic_wheel()
		{
			Log.Info("Sending event BonusWin_10 epic_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		/// <summary>
		/// Default true logs and marshals; false sends "epic_wheel" straight from the caller
		/// without a log entry.
		/// </summary>
		public void BonusWin_10_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 epic_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		public void BonusWin_10_contest_booster()
		{
			Log.Info("Sending event BonusWin_10 contest_booster", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		public void BonusWin_10_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 contest_booster", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// "xp_booster_timer" goes to _bonusWin_10, as with node 11.
		/// </summary>
		public void BonusWin_10_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_10 xp_booster_timer", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		public void BonusWin_10_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 xp_booster_timer", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		public void BonusWin_10_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_10 contest_booster_multiplier", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		/// <summary>
		/// The marshal flag chooses between Marshal with a log entry and a direct send without one.
		/// </summary>
		public void BonusWin_10_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 contest_booster_multiplier", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		public void BonusWin_10_mega_wheel()
		{
			Log.Info("Sending event BonusWin_10 mega_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		public void BonusWin_10_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 mega_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins" to _bonusWin_10 through MarshalAsync.
		/// </summary>
		public void BonusWin_10_coins()
		{
			Log.Info("Sending event BonusWin_10 coins", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		public void BonusWin_10_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10 coins", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Hours event for the XPDuration node of 10, kept apart from the _bonusWin_10 events
		/// above.
		/// </summary>
		public void BonusWin_10XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_10XPDuration hours", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		public void BonusWin_10XPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10XPDuration hours", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		public void BonusWin_10XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_10XPDuration minutes", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// The false branch writes no log entry, so the sends of "minutes" that can be traced in
		/// the log are those made with marshal left true.
		/// </summary>
		public void BonusWin_10XPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10XPDuration minutes", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// The same set of events begins again for _bonusWin_9, starting with "jackpot".
		/// </summary>
		public void BonusWin_9_jackpot()
		{
			Log.Info("Sending event BonusWin_9 jackpot", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		public void BonusWin_9_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 jackpot", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to _bonusWin_9 through MarshalAsync.
		/// </summary>
		public void BonusWin_9_xp_booster()
		{
			Log.Info("Sending event BonusWin_9 xp_booster", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		public void BonusWin_9_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 xp_booster", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		public void BonusWin_9_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_9 xp_booster_multiplier", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		/// <summary>
		/// Defaults to the logged, marshalled path; only marshal set to false bypasses it.
		/// </summary>
		public void BonusWin_9_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 xp_booster_multiplier", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		public void BonusWin_9_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_9 bonus_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		public void BonusWin_9_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 bonus_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// "epic_wheel" for _bonusWin_9, queued through MarshalAsync with Game as the context.
		/// </summary>
		public void BonusWin_9_epic_wheel()
		{
			Log.Info("Sending event BonusWin_9 epic_wheel", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		public void BonusWin_9_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 epic_wheel", null);
				ContextMarshaller.Marshal(
					Game,
				() =>
				{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_9 through MarshalAsync, in the same form as the
		/// matching methods for nodes 10 and 11.
		/// </summary>
		public void BonusWin_9_contest_booster()
		{
			Log.Info("Sending event BonusWin_9 contest_booster", null);
			ContextMarshaller.MarshalAsync(
				Game,
			() =>
			{
			// _bonusWin_9 is read when the lambda runs, as in every lambda in this file, since
			// each captures this rather than the node.
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

	}
}
