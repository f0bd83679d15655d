/*
 * Forwards string events to the state machines held by six reel icon fields of
 * BoardGameBoardGameViewBase. There is one public method per field and event pair. Each pair has
 * two forms. The plain method logs, then hands the send to ContextMarshaller.MarshalAsync with
 * Game as the context. The _Sync method uses its marshal flag to choose between
 * ContextMarshaller.Marshal and a direct, unlogged call on the caller's thread. The events are
 * icon_wild, icon_wild_2 to icon_wild_5 and icon_empty, each wrapped in a new ParamEvent<string>.
 * No state is declared or kept in this code; the methods only read the icon fields and Game.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGameBoardGameViewBase : Node
	{

		/// <summary>
		/// Requests icon_wild_3 for _reel_0icon_2_3 through MarshalAsync. The method returns void,
		/// so a caller gets nothing to await or inspect and cannot tell from here when the state
		/// machine receives the event.
		/// </summary>
		public void reel_0icon_2_3_icon_wild_3()
		{
			// The log entry is written on the calling thread before the lambda is handed over. It
			// therefore records that the send was requested, not that the event was delivered.
			Log.Info("Sending event reel_0icon_2_3 icon_wild_3");
			// Game is the context argument. The lambda body runs under whatever context
			// ContextMarshaller ties to that object, rather than inline at this point.
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             // The lambda captures this, not the node. So _reel_0icon_2_3 is read when the lambda
             // runs, and if the field is reassigned in between, the new value receives the event.
             // A fresh ParamEvent<string> is built for each send.
             _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
            });
		}

		/// <summary>
		/// Sends the same event as reel_0icon_2_3_icon_wild_3, but the caller picks the route.
		/// Because marshal defaults to true, a bare call such as reel_0icon_2_3_icon_wild_3_Sync()
		/// takes the Marshal branch.
		/// </summary>
		public void reel_0icon_2_3_icon_wild_3_Sync(bool marshal=true)
		{
			if(marshal)
			{
				// Logging happens only on the marshalled branch. A trace that lacks this line does
				// not prove the event was never sent, because the marshal=false branch sends it
				// silently.
				Log.Info("Sending event reel_0icon_2_3 icon_wild_3");
				// This branch differs from the plain method only in calling Marshal instead of
				// MarshalAsync; the log text and lambda body are the same.
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
				});
			}
			else
			{
				// With marshal set to false, both the marshaller and the log are skipped.
				// SendEvent then runs on whatever thread called this method, with no hand-off to
				// Game's context.
				_reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
			
			}
		}					

		/// <summary>
		/// Sends icon_empty instead of a wild variant. The string literal is all the state machine
		/// receives, so the method name and log text could change without affecting behaviour,
		/// while editing the literal changes which event arrives.
		/// </summary>
		public void reel_0icon_2_3_icon_empty()
		{
			Log.Info("Sending event reel_0icon_2_3 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
            });
		}

		/// <summary>
		/// Mirrors reel_0icon_2_3_icon_wild_3_Sync for icon_empty. The three copies of "icon_empty"
		/// in this method must be kept equal by hand, because the branches would otherwise send
		/// different events depending on marshal.
		/// </summary>
		public void reel_0icon_2_3_icon_empty_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_3 icon_empty");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
				});
			}
			else
			{
				_reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
			
			}
		}					

		/// <summary>
		/// Begins the methods for _reel_0icon_2_2. Unlike _reel_0icon_2_3 above, this field gets
		/// the unnumbered icon_wild as well as icon_wild_2 to icon_wild_5 and icon_empty.
		/// </summary>
		public void reel_0icon_2_2_icon_wild()
		{
			Log.Info("Sending event reel_0icon_2_2 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             // The target is now _reel_0icon_2_2. When a block is copied to add an event, the
             // field must be changed in both the plain and the Sync version, since nothing ties
             // the field to the method name.
             _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
            });
		}

		public void reel_0icon_2_2_icon_wild_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_2 icon_wild");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
				});
			}
			else
			{
				_reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
			
			}
		}					

		/// <summary>
		/// The numeric suffix is part of the event string. icon_wild_4 is sent as the single
		/// literal "icon_wild_4", not as icon_wild carrying a parameter of 4.
		/// </summary>
		public void reel_0icon_2_2_icon_wild_4()
		{
			Log.Info("Sending event reel_0icon_2_2 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
            });
		}

		public void reel_0icon_2_2_icon_wild_4_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_2 icon_wild_4");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
				});
			}
			else
			{
				// Same direct path as the other unmarshalled branches. The event object is created
				// and sent in one statement, so nothing is queued and there is no log line.
				_reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
			
			}
		}					

		/// <summary>
		/// Each field's methods appear in the order wild, 4, 5, 2, 3, empty. The order has no
		/// effect, because each method is independent and reads or writes no shared state of its
		/// own.
		/// </summary>
		public void reel_0icon_2_2_icon_wild_5()
		{
			Log.Info("Sending event reel_0icon_2_2 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
            });
		}

		/// <summary>
		/// Whichever branch runs, one call sends exactly one event. The branches differ only in how
		/// the event reaches the state machine and whether it is logged.
		/// </summary>
		public void reel_0icon_2_2_icon_wild_5_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_2 icon_wild_5");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
				});
			}
			else
			{
				_reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
			
			}
		}					

		/// <summary>
		/// icon_wild_2 goes to _reel_0icon_2_2 alone. No method here sends one event to several
		/// fields, so driving several icons means one call per field.
		/// </summary>
		public void reel_0icon_2_2_icon_wild_2()
		{
			Log.Info("Sending event reel_0icon_2_2 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
            });
		}

		public void reel_0icon_2_2_icon_wild_2_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_2 icon_wild_2");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
				});
			}
			else
			{
				_reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
			
			}
		}					

		/// <summary>
		/// Same pattern with "icon_wild_3". Here the event literal matches the method-name suffix,
		/// as it does throughout this code.
		/// </summary>
		public void reel_0icon_2_2_icon_wild_3()
		{
			Log.Info("Sending event reel_0icon_2_2 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
            });
		}

		public void reel_0icon_2_2_icon_wild_3_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_2 icon_wild_3");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
				});
			}
			else
			{
				_reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
			
			}
		}					

		/// <summary>
		/// icon_empty for _reel_0icon_2_2. Like every plain method, it takes no arguments, so it
		/// always logs and always goes through MarshalAsync.
		/// </summary>
		public void reel_0icon_2_2_icon_empty()
		{
			Log.Info("Sending event reel_0icon_2_2 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
            });
		}

		/// <summary>
		/// The default argument applies only when the flag is omitted. Passing false explicitly is
		/// the only way to reach the direct branch.
		/// </summary>
		public void reel_0icon_2_2_icon_empty_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_2 icon_empty");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
				});
			}
			else
			{
				_reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
			
			}
		}					

		/// <summary>
		/// Begins the methods for _reel_0icon_2_1. They repeat the _reel_0icon_2_2 set with only
		/// the field changed; for example, reel_0icon_2_1_icon_wild_4 sends "icon_wild_4" to
		/// _reel_0icon_2_1.StateMachine.
		/// </summary>
		public void reel_0icon_2_1_icon_wild()
		{
			Log.Info("Sending event reel_0icon_2_1 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
            });
		}

		public void reel_0icon_2_1_icon_wild_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_1 icon_wild");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
				});
			}
			else
			{
				_reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
			
			}
		}					

		public void reel_0icon_2_1_icon_wild_4()
		{
			Log.Info("Sending event reel_0icon_2_1 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
            });
		}

		public void reel_0icon_2_1_icon_wild_4_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_1 icon_wild_4");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
				});
			}
			else
			{
				_reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
			
			}
		}					

		public void reel_0icon_2_1_icon_wild_5()
		{
			Log.Info("Sending event reel_0icon_2_1 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
            });
		}

		public void reel_0icon_2_1_icon_wild_5_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_1 icon_wild_5");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
				});
			}
			else
			{
				_reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
			
			}
		}					

		/// <summary>
		/// Two quick calls, such as reel_0icon_2_1_icon_wild_2 and then reel_0icon_2_1_icon_wild_3,
		/// write two log lines at once and hand two lambdas to MarshalAsync. The order in which the
		/// state machine sees the two events is left to ContextMarshaller.
		/// </summary>
		public void reel_0icon_2_1_icon_wild_2()
		{
			Log.Info("Sending event reel_0icon_2_1 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
            });
		}

		public void reel_0icon_2_1_icon_wild_2_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_1 icon_wild_2");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
				});
			}
			else
			{
				_reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
			
			}
		}					

		public void reel_0icon_2_1_icon_wild_3()
		{
			Log.Info("Sending event reel_0icon_2_1 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
            });
		}

		public void reel_0icon_2_1_icon_wild_3_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_1 icon_wild_3");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
				});
			}
			else
			{
				_reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
			
			}
		}					

		public void reel_0icon_2_1_icon_empty()
		{
			Log.Info("Sending event reel_0icon_2_1 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
            });
		}

		/// <summary>
		/// The lambda given to Marshal holds nothing but this, so the event it sends does not
		/// depend on which thread called the method.
		/// </summary>
		public void reel_0icon_2_1_icon_empty_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_1 icon_empty");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
				});
			}
			else
			{
				_reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
			
			}
		}					

		/// <summary>
		/// Begins the methods for _reel_0icon_2_0, with the same six events and the same async and
		/// Sync pairing as the two fields before it.
		/// </summary>
		public void reel_0icon_2_0_icon_wild()
		{
			Log.Info("Sending event reel_0icon_2_0 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
            });
		}

		public void reel_0icon_2_0_icon_wild_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_0 icon_wild");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
				});
			}
			else
			{
				_reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
			
			}
		}					

		/// <summary>
		/// "icon_wild_4" for _reel_0icon_2_0. The field name is the only thing that changes between
		/// this block and the matching blocks of the other fields.
		/// </summary>
		public void reel_0icon_2_0_icon_wild_4()
		{
			Log.Info("Sending event reel_0icon_2_0 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
            });
		}

		public void reel_0icon_2_0_icon_wild_4_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_0 icon_wild_4");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
				});
			}
			else
			{
				_reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
			
			}
		}					

		public void reel_0icon_2_0_icon_wild_5()
		{
			Log.Info("Sending event reel_0icon_2_0 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
            });
		}

		public void reel_0icon_2_0_icon_wild_5_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_0 icon_wild_5");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
				});
			}
			else
			{
				_reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
			
			}
		}					

		public void reel_0icon_2_0_icon_wild_2()
		{
			Log.Info("Sending event reel_0icon_2_0 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
            });
		}

		public void reel_0icon_2_0_icon_wild_2_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_0 icon_wild_2");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
				});
			}
			else
			{
				_reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
			
			}
		}					

		public void reel_0icon_2_0_icon_wild_3()
		{
			Log.Info("Sending event reel_0icon_2_0 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
            });
		}

		public void reel_0icon_2_0_icon_wild_3_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_0 icon_wild_3");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
				});
			}
			else
			{
				_reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
			
			}
		}					

		public void reel_0icon_2_0_icon_empty()
		{
			Log.Info("Sending event reel_0icon_2_0 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
            });
		}

		/// <summary>
		/// The else branch below gives _reel_0icon_2_0 an empty icon on the caller's thread,
		/// without passing through Game's context.
		/// </summary>
		public void reel_0icon_2_0_icon_empty_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_2_0 icon_empty");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
				});
			}
			else
			{
				_reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
			
			}
		}					

		/// <summary>
		/// Begins the methods for _reel_0icon_1_4. The same event strings are reused, so the state
		/// machine of this field receives the same literals as the fields above.
		/// </summary>
		public void reel_0icon_1_4_icon_wild()
		{
			Log.Info("Sending event reel_0icon_1_4 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
            });
		}

		public void reel_0icon_1_4_icon_wild_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_4 icon_wild");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
				});
			}
			else
			{
				_reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
			
			}
		}					

		public void reel_0icon_1_4_icon_wild_4()
		{
			Log.Info("Sending event reel_0icon_1_4 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
            });
		}

		public void reel_0icon_1_4_icon_wild_4_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_4 icon_wild_4");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
				});
			}
			else
			{
				_reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
			
			}
		}					

		public void reel_0icon_1_4_icon_wild_5()
		{
			Log.Info("Sending event reel_0icon_1_4 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
            });
		}

		public void reel_0icon_1_4_icon_wild_5_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_4 icon_wild_5");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
				});
			}
			else
			{
				_reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
			
			}
		}					

		/// <summary>
		/// icon_wild_2 for _reel_0icon_1_4, sent through MarshalAsync after logging, exactly as in
		/// the earlier fields' blocks.
		/// </summary>
		public void reel_0icon_1_4_icon_wild_2()
		{
			Log.Info("Sending event reel_0icon_1_4 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
            });
		}

		public void reel_0icon_1_4_icon_wild_2_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_4 icon_wild_2");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
				});
			}
			else
			{
				_reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
			
			}
		}					

		public void reel_0icon_1_4_icon_wild_3()
		{
			Log.Info("Sending event reel_0icon_1_4 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
            });
		}

		public void reel_0icon_1_4_icon_wild_3_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_4 icon_wild_3");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
				});
			}
			else
			{
				_reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
			
			}
		}					

		public void reel_0icon_1_4_icon_empty()
		{
			Log.Info("Sending event reel_0icon_1_4 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
            });
		}

		public void reel_0icon_1_4_icon_empty_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_4 icon_empty");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
				});
			}
			else
			{
				_reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
			
			}
		}					

		/// <summary>
		/// Begins the methods for _reel_0icon_1_3, again starting with the unnumbered icon_wild.
		/// </summary>
		public void reel_0icon_1_3_icon_wild()
		{
			Log.Info("Sending event reel_0icon_1_3 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
            });
		}

		public void reel_0icon_1_3_icon_wild_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_3 icon_wild");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
				});
			}
			else
			{
				_reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")); 
			
			}
		}					

		public void reel_0icon_1_3_icon_wild_4()
		{
			Log.Info("Sending event reel_0icon_1_3 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
            });
		}

		public void reel_0icon_1_3_icon_wild_4_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_3 icon_wild_4");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
				});
			}
			else
			{
				_reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")); 
			
			}
		}					

		public void reel_0icon_1_3_icon_wild_5()
		{
			Log.Info("Sending event reel_0icon_1_3 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
            });
		}

		public void reel_0icon_1_3_icon_wild_5_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_3 icon_wild_5");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
				});
			}
			else
			{
				_reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")); 
			
			}
		}					

		/// <summary>
		/// "icon_wild_2" for _reel_0icon_1_3. Apart from the field, this block is identical to the
		/// icon_wild_2 blocks of the other fields.
		/// </summary>
		public void reel_0icon_1_3_icon_wild_2()
		{
			Log.Info("Sending event reel_0icon_1_3 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
            });
		}

		public void reel_0icon_1_3_icon_wild_2_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_3 icon_wild_2");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
				});
			}
			else
			{
				_reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")); 
			
			}
		}					

		public void reel_0icon_1_3_icon_wild_3()
		{
			Log.Info("Sending event reel_0icon_1_3 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
            });
		}

		public void reel_0icon_1_3_icon_wild_3_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_0icon_1_3 icon_wild_3");
				ContextMarshaller.Marshal(Game, () =>
				{
				 _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
				});
			}
			else
			{
				_reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")); 
			
			}
		}					

		/// <summary>
		/// Plain icon_empty for _reel_0icon_1_3. It takes no flag, so it always logs first and then
		/// passes the send to MarshalAsync with Game as the context.
		/// </summary>
		public void reel_0icon_1_3_icon_empty()
		{
			Log.Info("Sending event reel_0icon_1_3 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
            {
             // As in the other lambdas, _reel_0icon_1_3 is read when the marshaller runs this
             // body, not when reel_0icon_1_3_icon_empty is called.
             _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")); 
            });
		}
	}
}
