/*
 * Turns named triggers into string events for several scene state machines. Each public method
 * picks one target field (_enemyController_2enemyStates, _enemyController_2shipGlowController,
 * _enemyController_3, _enemyController_3enemyStates or _enemyController_3shipGlowController) and
 * one event name, logs it, and calls SendEvent on that target's StateMachine with a
 * ParamEvent<string> carrying the name. Most triggers come as a pair. The plain form hands the
 * send to ContextMarshaller.MarshalAsync with Game. The _Sync form hands it to
 * ContextMarshaller.Marshal when marshal is true, which is the default, or sends at once on the
 * calling thread when it is false. The methods keep no state of their own and only read the target
 * fields and Game.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_1ViewBase : Node
	{
		/// <summary>
		/// Sends enemyStates_base to _enemyController_2enemyStates. With marshal true (also what a
		/// call with no argument gets), the log line is written and the send is passed to
		/// ContextMarshaller.Marshal along with Game. With false, SendEvent is called directly
		/// before this method returns and nothing is logged.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				// The log is written before the hand-off, so the entry marks that the send was
				// requested, not that the state machine handled it.
				Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
				// The lambda captures this, so _enemyController_2enemyStates is read when the
				// lambda runs, not when this method is called. If the field is reassigned in
				// between, the new object receives the event.
				ContextMarshaller.Marshal(Game, () =>
				{
					// The ParamEvent is built inside the lambda, so each run creates a fresh event
					// whose only payload is the literal string. The receiver sees exactly this
					// text.
					_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
				});
			}
			else
			{
				// The direct branch skips both the log and the Game hand-off, so nothing in the
				// log records sends made with marshal set to false.
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}

		/// <summary>
		/// Plain form of the trigger. It has no flag: it always logs and always goes through
		/// ContextMarshaller.MarshalAsync. Callers who need the direct send use the _Sync form with
		/// false.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
			// Whatever MarshalAsync returns is not kept, so this method gives its caller nothing
			// to wait on for the delivered event.
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			});
		}

		/// <summary>
		/// Example: calling this with false sends
		/// ParamEvent&lt;string&gt;("enemyStates_0_damage_0") straight to
		/// _enemyController_2enemyStates and writes no log. Calling it with no argument logs and
		/// marshals through Game.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
				// Marshal gets the same Game reference and the same kind of lambda as the plain
				// form. The only difference between the two paths is which ContextMarshaller
				// method is called.
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
				});
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}

		/// <summary>
		/// Same shape as the damage_0 trigger with the index raised to 1. Only the string literal
		/// differs, and it appears in both the log and the event.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
			// The string is repeated in the log call and in the lambda. Editing one without the
			// other makes the log disagree with what is actually sent.
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			});
		}

		/// <summary>
		/// Synchronous choice for enemyStates_0_damage_1. For example, marshal false means
		/// SendEvent runs on the caller's thread, and any exception it raises reaches the caller
		/// directly.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
				});
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}

		/// <summary>
		/// Async trigger for enemyStates_0_damage_2 on _enemyController_2enemyStates. It follows
		/// the damage_0 and damage_1 pattern with index 2.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			});
		}

		/// <summary>
		/// With marshal true the call is logged and routed through Marshal. With false it is sent
		/// directly with no log entry.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
				});
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_0_hide to _enemyController_2enemyStates through MarshalAsync, logging
		/// the request first.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			});
		}

		/// <summary>
		/// Synchronous or direct form of the hide trigger. The flag only decides the route; the
		/// event text and target are the same on both branches.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
				});
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}

		/// <summary>
		/// First trigger for _enemyController_2shipGlowController. The same glow event names are
		/// sent to _enemyController_3shipGlowController further down, so the field named in each
		/// method, not the string, decides which machine receives it.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				// shipGlowController_hide_anim is the event text. The field's StateMachine
				// property is read when the lambda executes.
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			});
		}

		/// <summary>
		/// Example: passing false sends shipGlowController_hide_anim to
		/// _enemyController_2shipGlowController immediately. Passing true, or nothing, logs and
		/// hands the send to Marshal with Game.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
				});
			}
			else
			{
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

		/// <summary>
		/// Async trigger for shipGlowController_show_anim. It pairs with the hide_anim trigger
		/// above on the same glow target.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for shipGlowController_show_anim.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
				});
			}
			else
			{
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

		/// <summary>
		/// Sends shipGlowController_show, a different string from shipGlowController_show_anim, so
		/// the two reach the state machine as separate events.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			});
		}

		/// <summary>
		/// Sync variant of shipGlowController_show. As elsewhere, the false branch writes no log.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
				});
			}
			else
			{
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}

		/// <summary>
		/// Sends shipGlowController_empty to _enemyController_2shipGlowController through
		/// MarshalAsync.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for shipGlowController_empty.
		/// </summary>
		public void enemyController_2shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
				});
			}
			else
			{
				_enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}

		/// <summary>
		/// Triggers for _enemyController_3 start here. This target receives strings prefixed
		/// enemyController_ rather than enemyStates_ or shipGlowController_. This one sends
		/// enemyController_shot_back.
		/// </summary>
		public void enemyController_3_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_3 enemyController_shot_back");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				// _enemyController_3 is a different field from _enemyController_3enemyStates and
				// _enemyController_3shipGlowController, each with its own StateMachine.
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			});
		}

		/// <summary>
		/// Example: with marshal false, enemyController_shot_back is sent to _enemyController_3
		/// inline. With the default true, it is logged and marshalled with Game.
		/// </summary>
		public void enemyController_3_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3 enemyController_shot_back");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
				});
			}
			else
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}

		/// <summary>
		/// Sends enemyController_hide to _enemyController_3. The enemyStates_N_hide triggers target
		/// the enemyStates fields instead.
		/// </summary>
		public void enemyController_3_enemyController_hide()
		{
			Log.Info("Sending event enemyController_3 enemyController_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			});
		}

		/// <summary>
		/// Sync form of enemyController_hide. The flag picks the route only.
		/// </summary>
		public void enemyController_3_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3 enemyController_hide");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
				});
			}
			else
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}

		/// <summary>
		/// Async trigger for enemyController_shot_front, the counterpart of shot_back on the same
		/// target.
		/// </summary>
		public void enemyController_3_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_3 enemyController_shot_front");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyController_shot_front.
		/// </summary>
		public void enemyController_3_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3 enemyController_shot_front");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
				});
			}
			else
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}

		/// <summary>
		/// Sends enemyController_getDamage to _enemyController_3. It is a separate string from the
		/// indexed enemyStates_N_damage_M events sent to the enemyStates fields.
		/// </summary>
		public void enemyController_3_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_3 enemyController_getDamage");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			});
		}

		/// <summary>
		/// Sync form of getDamage. With false no log entry is produced, so log-based tracing misses
		/// these calls.
		/// </summary>
		public void enemyController_3_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3 enemyController_getDamage");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
				});
			}
			else
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}

		/// <summary>
		/// Async trigger for enemyController_idle on _enemyController_3.
		/// </summary>
		public void enemyController_3_enemyController_idle()
		{
			Log.Info("Sending event enemyController_3 enemyController_idle");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyController_idle.
		/// </summary>
		public void enemyController_3_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3 enemyController_idle");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
				});
			}
			else
			{
				_enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}

		/// <summary>
		/// Triggers for _enemyController_3enemyStates start here. This target is sent indexed
		/// damage and hide events for indexes 2, 1 and 0, plus enemyStates_destoyed and
		/// enemyStates_base. This one sends enemyStates_2_damage_0.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			});
		}

		/// <summary>
		/// Example: passing false sends enemyStates_2_damage_0 to _enemyController_3enemyStates
		/// directly. The default goes through Marshal after logging.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}

		/// <summary>
		/// Async trigger for enemyStates_2_damage_1.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_2_damage_1.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}

		/// <summary>
		/// Async trigger for enemyStates_2_damage_2, the last damage step for index 2 here.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_2_damage_2.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_2_hide to _enemyController_3enemyStates through MarshalAsync.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			});
		}

		/// <summary>
		/// Sync form of enemyStates_2_hide.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}

		/// <summary>
		/// Index 1 group for _enemyController_3enemyStates. It has the same damage_0 to damage_2
		/// and hide layout as index 2 above.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_1_damage_0.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}

		/// <summary>
		/// Async trigger for enemyStates_1_damage_1.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_1_damage_1.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}

		/// <summary>
		/// Async trigger for enemyStates_1_damage_2.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_1_damage_2.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_hide through MarshalAsync.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			});
		}

		/// <summary>
		/// Sync form of enemyStates_1_hide.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}

		/// <summary>
		/// Sends the string enemyStates_destoyed exactly as spelled here, both in the log and in
		/// the event. Callers searching the log or matching events must use this spelling.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_destoyed. The false branch sends it without a
		/// log entry.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}

		/// <summary>
		/// Uses the same string, enemyStates_base, as the trigger at the top of this class, but
		/// sends it to _enemyController_3enemyStates instead of _enemyController_2enemyStates.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			});
		}

		/// <summary>
		/// Sync form of enemyStates_base for the second enemyStates target. The two base triggers
		/// differ only in the field they read.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}

		/// <summary>
		/// The index 0 strings below repeat those sent to _enemyController_2enemyStates near the
		/// top. Here, for example, enemyStates_0_damage_0 reaches only
		/// _enemyController_3enemyStates.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_0_damage_0 on _enemyController_3enemyStates.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}

		/// <summary>
		/// Async trigger for enemyStates_0_damage_1 on the second enemyStates target.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_0_damage_1.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}

		/// <summary>
		/// Async trigger for enemyStates_0_damage_2.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			});
		}

		/// <summary>
		/// Marshal-or-direct variant for enemyStates_0_damage_2.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_0_hide to _enemyController_3enemyStates. The identically named trigger
		/// above targets _enemyController_2enemyStates instead.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			});
		}

		/// <summary>
		/// Sync form of enemyStates_0_hide for this target.
		/// </summary>
		public void enemyController_3enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
				});
			}
			else
			{
				_enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}

		/// <summary>
		/// Glow triggers for _enemyController_3shipGlowController. They reuse the string
		/// shipGlowController_hide_anim that is sent to _enemyController_2shipGlowController above.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			});
		}

		/// <summary>
		/// Example: passing false sends shipGlowController_hide_anim to
		/// _enemyController_3shipGlowController directly. The default logs and goes through Marshal
		/// with Game.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () =>
				{
					_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
				});
			}
			else
			{
				_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

		/// <summary>
		/// Async trigger for shipGlowController_show_anim on _enemyController_3shipGlowController.
		/// Like every plain form, it logs first and then passes the send to MarshalAsync.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			});
		}
	}
}
