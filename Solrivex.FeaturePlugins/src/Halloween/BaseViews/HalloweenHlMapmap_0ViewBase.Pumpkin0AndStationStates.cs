/*
 * Sends named string events to a set of state machines held in fields of the view: pumpkin, ghost
 * timer, ghost light, station and progress objects. Most events have two entry points. The plain
 * method logs, then hands the send to Pulse.ContextMarshaller.MarshalAsync with Game as the
 * context. The _Sync method by default logs and goes through ContextMarshaller.Marshal instead;
 * with marshal set to false it calls SendEvent directly on the caller, with no log line. Every
 * send wraps a fixed string literal in a new ParamEvent<string>, and the methods keep no state of
 * their own.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;


namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{

	public partial class HalloweenHlMapmap_0ViewBase : Node
	{
		
		/// <summary>
		/// With the default marshal true, the send is logged and routed through
		/// ContextMarshaller.Marshal. With false, SendEvent runs inline and nothing is logged, so
		/// the log does not record every event that was sent.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			// The flag is read once per call. Both branches send the same literal timer_off to
			// _pumpkin_2ghostTimerStates, so they differ only in the log line and in whether the
			// marshaller is involved.
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_off");
				// The lambda captures this, not the field's value. _pumpkin_2ghostTimerStates is
				// therefore read when the delegate runs, so reassigning the field in between
				// changes which machine receives the event.
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					// A fresh ParamEvent is built for each send. The string literal, not the
					// method name, is what the state machine receives, so editing the literal
					// changes which event is sent.
					_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
				});
			} else 
			{
				// Unmarshalled path: SendEvent runs before this method returns, on whichever
				// thread called it, and nothing is logged.
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}	
		
		/// <summary>
		/// This method returns nothing and discards any result of MarshalAsync. The caller
		/// therefore gets no signal of when the light_hide event is handled, or whether it is
		/// handled at all.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_hide()
		{
			// The log line is written on the caller's side before the marshaller is involved, so
			// it records the request rather than the delivery.
			Log.Info("Sending event pumpkin_2ghostLightStates light_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				// Nothing here suppresses duplicates: calling this method twice hands two separate
				// light_hide events to the marshaller.
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			});
		}
		
		/// <summary>
		/// Synchronous twin of pumpkin_2ghostLightStates_light_hide, sending the same literal to
		/// the same machine. The literal appears in separate copies in the two methods, so a change
		/// to one does not reach the other.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_hide");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
				});
			} else 
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}	
		
		/// <summary>
		/// light_show, light_hide and light_off are three distinct events for one light machine.
		/// Which states they move between is decided by that machine, not by this code.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			});
		}
		
		/// <summary>
		/// Same three-way choice as the other _Sync methods: logged and marshalled by default, or
		/// sent directly with no log when marshal is false.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_show");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
				});
			} else 
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}	
		
		/// <summary>
		/// light_off is a separate literal from light_hide. Sending one of them never sends the
		/// other.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_off");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			});
		}
		
		/// <summary>
		/// With marshal false, any exception thrown by SendEvent reaches this method's caller,
		/// because nothing here catches it.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_off");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
				});
			} else 
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}	
		
		/// <summary>
		/// _pumpkin_0 receives seven different events from these methods: miniGame_active,
		/// active_static, pumpkin_miniGame, miniGame_pumpkin, active, miniGame and dis. Each
		/// follows the same async, sync and direct pattern.
		/// </summary>
		public void pumpkin_0_miniGame_active()
		{
			Log.Info("Sending event pumpkin_0 miniGame_active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			});
		}
		
		/// <summary>
		/// The default argument means a bare call goes through Marshal, not MarshalAsync. Only an
		/// explicit false skips the marshaller.
		/// </summary>
		public void pumpkin_0_miniGame_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 miniGame_active");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
				});
			} else 
			{
				// Direct send: the event is delivered to _pumpkin_0's state machine before the
				// method returns.
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}	
		
		/// <summary>
		/// active_static and active are separate literals. Sending one does not send the other, so
		/// a caller that needs both must call both methods.
		/// </summary>
		public void pumpkin_0_active_static()
		{
			Log.Info("Sending event pumpkin_0 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			});
		}
		
		public void pumpkin_0_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 active_static");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				});
			} else 
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}	
		
		/// <summary>
		/// pumpkin_miniGame and miniGame_pumpkin differ only in word order, but they are distinct
		/// strings. Swapping calls to these two methods sends a different event.
		/// </summary>
		public void pumpkin_0_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_0 pumpkin_miniGame");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			});
		}
		
		public void pumpkin_0_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 pumpkin_miniGame");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
				});
			} else 
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}	
		
		/// <summary>
		/// Async sender for miniGame_pumpkin. It logs first, then leaves the actual send to
		/// MarshalAsync with the Game context.
		/// </summary>
		public void pumpkin_0_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_0 miniGame_pumpkin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			});
		}
		
		public void pumpkin_0_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 miniGame_pumpkin");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
				});
			} else 
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}	
		
		/// <summary>
		/// Passes only the literal active. The longer names that contain it, such as active_static
		/// and miniGame_active, each have their own methods.
		/// </summary>
		public void pumpkin_0_active()
		{
			Log.Info("Sending event pumpkin_0 active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
			});
		}
		
		public void pumpkin_0_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 active");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
				});
			} else 
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}	
		
		/// <summary>
		/// Passes only the literal miniGame, even though that word begins miniGame_active and
		/// miniGame_pumpkin.
		/// </summary>
		public void pumpkin_0_miniGame()
		{
			Log.Info("Sending event pumpkin_0 miniGame");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			});
		}
		
		public void pumpkin_0_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 miniGame");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
				});
			} else 
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}	
		
		/// <summary>
		/// dis is also sent to station_0, station_1 and station_2. Each call reads its own field,
		/// so this method affects only _pumpkin_0.
		/// </summary>
		public void pumpkin_0_dis()
		{
			Log.Info("Sending event pumpkin_0 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void pumpkin_0_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 dis");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else 
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}	
		
		/// <summary>
		/// _pumpkin_0ghostTimerStates takes timer_on, timer_anim and timer_off. The same timer_off
		/// literal is sent to _pumpkin_2ghostTimerStates through a different field, so each ghost
		/// timer is driven only by its own methods.
		/// </summary>
		public void pumpkin_0ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_0ghostTimerStates timer_on");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			});
		}
		
		public void pumpkin_0ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostTimerStates timer_on");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
				});
			} else 
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}	
		
		/// <summary>
		/// timer_anim is the only event here that targets the timer machine other than the on/off
		/// pair.
		/// </summary>
		public void pumpkin_0ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			});
		}
		
		public void pumpkin_0ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
				});
			} else 
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}	
		
		/// <summary>
		/// Same literal as pumpkin_2ghostTimerStates_timer_off_Sync, but read from the
		/// _pumpkin_0ghostTimerStates field.
		/// </summary>
		public void pumpkin_0ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_0ghostTimerStates timer_off");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			});
		}
		
		/// <summary>
		/// Direct and marshalled paths send the identical ParamEvent. The flag changes only the
		/// delivery route and the logging.
		/// </summary>
		public void pumpkin_0ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostTimerStates timer_off");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
				});
			} else 
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}	
		
		/// <summary>
		/// _pumpkin_0ghostLightStates uses the same three light literals as
		/// _pumpkin_2ghostLightStates. Because each reads a different field, each light must be
		/// driven through its own methods.
		/// </summary>
		public void pumpkin_0ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_0ghostLightStates light_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			});
		}
		
		public void pumpkin_0ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostLightStates light_hide");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
				});
			} else 
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}	
		
		/// <summary>
		/// Logs before calling MarshalAsync, so a log entry can appear even if the marshalled send
		/// fails later.
		/// </summary>
		public void pumpkin_0ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_0ghostLightStates light_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			});
		}
		
		public void pumpkin_0ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostLightStates light_show");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
				});
			} else 
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}	
		
		/// <summary>
		/// Async send of light_off to the _pumpkin_0 light machine. Calling this method and its
		/// _Sync twin together sends the event twice.
		/// </summary>
		public void pumpkin_0ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_0ghostLightStates light_off");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			});
		}
		
		public void pumpkin_0ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostLightStates light_off");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
				});
			} else 
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}	
		
		/// <summary>
		/// Each station field gets reached, reached_static and dis. The three stations use
		/// identical literals, and only the field read inside the lambda tells them apart.
		/// </summary>
		public void station_2_reached()
		{
			Log.Info("Sending event station_2 reached");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			});
		}
		
		/// <summary>
		/// Sync form of station_2's reached event. Pass marshal false only when SendEvent may run
		/// directly on the calling thread.
		/// </summary>
		public void station_2_reached_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 reached");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
				});
			} else 
			{
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}	
		
		/// <summary>
		/// reached_static is its own literal. It is not sent together with reached by this method.
		/// </summary>
		public void station_2_reached_static()
		{
			Log.Info("Sending event station_2 reached_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			});
		}
		
		public void station_2_reached_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 reached_static");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
				});
			} else 
			{
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			}
		}	
		
		/// <summary>
		/// Sends dis to _station_2 only. The other stations and _pumpkin_0 need their own dis
		/// calls.
		/// </summary>
		public void station_2_dis()
		{
			Log.Info("Sending event station_2 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void station_2_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 dis");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else 
			{
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}	
		
		/// <summary>
		/// Same pattern as station_2_reached, but the closure reads _station_1.
		/// </summary>
		public void station_1_reached()
		{
			Log.Info("Sending event station_1 reached");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			});
		}
		
		public void station_1_reached_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 reached");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
				});
			} else 
			{
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}	
		
		/// <summary>
		/// Async reached_static for _station_1. The log text names the station and event so the
		/// entries can be told apart.
		/// </summary>
		public void station_1_reached_static()
		{
			Log.Info("Sending event station_1 reached_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			});
		}
		
		public void station_1_reached_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 reached_static");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
				});
			} else 
			{
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			}
		}	
		
		/// <summary>
		/// dis for _station_1. This is the third event this station receives from these methods.
		/// </summary>
		public void station_1_dis()
		{
			Log.Info("Sending event station_1 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void station_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 dis");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else 
			{
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}	
		
		/// <summary>
		/// station_0 uses the same three literals as stations 1 and 2, with _station_0 as the
		/// target.
		/// </summary>
		public void station_0_reached()
		{
			Log.Info("Sending event station_0 reached");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			});
		}
		
		public void station_0_reached_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 reached");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
				});
			} else 
			{
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}	
		
		/// <summary>
		/// Async reached_static for _station_0. The method discards any result from MarshalAsync.
		/// </summary>
		public void station_0_reached_static()
		{
			Log.Info("Sending event station_0 reached_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			});
		}
		
		public void station_0_reached_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 reached_static");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
				});
			} else 
			{
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			}
		}	
		
		/// <summary>
		/// Last of the station events: dis to _station_0, with the same async routing as the
		/// others.
		/// </summary>
		public void station_0_dis()
		{
			Log.Info("Sending event station_0 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		/// <summary>
		/// With marshal false, the dis event reaches _station_0 immediately and no log line is
		/// written.
		/// </summary>
		public void station_0_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 dis");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else 
			{
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}	
		
		/// <summary>
		/// Each progress index has two machines. particleProgression takes show and hide, and
		/// progressAnticipation takes anim and empty.
		/// </summary>
		public void progress_0particleProgression_show()
		{
			Log.Info("Sending event progress_0particleProgression show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}
		
		public void progress_0particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0particleProgression show");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			} else 
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}	
		
		/// <summary>
		/// hide is the counterpart literal to show for the same particleProgression machine. Which
		/// state results is up to that machine.
		/// </summary>
		public void progress_0particleProgression_hide()
		{
			Log.Info("Sending event progress_0particleProgression hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		
		public void progress_0particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0particleProgression hide");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			} else 
			{
				_progress_0particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}	
		
		/// <summary>
		/// anim goes to the anticipation machine, not to the particle one, even though both belong
		/// to progress index 0.
		/// </summary>
		public void progress_0progressAnticipation_anim()
		{
			Log.Info("Sending event progress_0progressAnticipation anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			});
		}
		
		public void progress_0progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0progressAnticipation anim");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
				});
			} else 
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}	
		
		/// <summary>
		/// empty is an event name here, not an empty string: the ParamEvent carries the text empty.
		/// </summary>
		public void progress_0progressAnticipation_empty()
		{
			Log.Info("Sending event progress_0progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			});
		}
		
		public void progress_0progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_0progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
				});
			} else 
			{
				_progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}	
		
		/// <summary>
		/// Index 1 repeats index 0's show, hide, anim and empty events against the _progress_1
		/// fields.
		/// </summary>
		public void progress_1particleProgression_show()
		{
			Log.Info("Sending event progress_1particleProgression show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}
		
		public void progress_1particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_1particleProgression show");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			} else 
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}	
		
		/// <summary>
		/// hide for _progress_1particleProgression, sent through MarshalAsync after logging.
		/// </summary>
		public void progress_1particleProgression_hide()
		{
			Log.Info("Sending event progress_1particleProgression hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		
		public void progress_1particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_1particleProgression hide");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			} else 
			{
				_progress_1particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}	
		
		/// <summary>
		/// anim for _progress_1progressAnticipation. It is separate from index 0's machine, so each
		/// index animates independently.
		/// </summary>
		public void progress_1progressAnticipation_anim()
		{
			Log.Info("Sending event progress_1progressAnticipation anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			});
		}
		
		public void progress_1progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_1progressAnticipation anim");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
				});
			} else 
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}	
		
		/// <summary>
		/// Async empty for index 1. Like the other async senders, it returns before the event is
		/// handled.
		/// </summary>
		public void progress_1progressAnticipation_empty()
		{
			Log.Info("Sending event progress_1progressAnticipation empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			});
		}
		
		public void progress_1progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_1progressAnticipation empty");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
				});
			} else 
			{
				_progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}	
		
		/// <summary>
		/// Async show for _progress_2particleProgression. It follows the same log-then-MarshalAsync
		/// steps as the index 0 and 1 show methods.
		/// </summary>
		public void progress_2particleProgression_show()
		{
			Log.Info("Sending event progress_2particleProgression show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_progress_2particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}	
	}


}
