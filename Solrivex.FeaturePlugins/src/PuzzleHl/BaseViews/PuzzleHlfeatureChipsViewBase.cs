/*
 * Wraps a scene node and exposes one method pair per named event sent to that root node's own
 * state machine: anim, anim_0 through anim_14, static and default, which is 18 events in all.
 * Unlike the content view, nothing is looked up under the root, so construction cannot fail
 * because a child is missing. Each plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync. Each _Sync method uses ContextMarshaller.Marshal by default, or
 * sends directly when marshal is false. Nothing here checks that the root's state machine knows
 * these strings.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlfeatureChipsViewBase : Node
	{
		/// <summary>
		/// The logger is static, so every instance shares one logger named after this class.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlfeatureChipsViewBase");

		/// <summary>
		/// This class assigns the field only in InitializeComponent. It is protected, so subclasses
		/// can read it, and SceneRoot exposes the same node.
		/// </summary>
		protected Node _root;
		
		public Node SceneRoot => _root;
		

		/// <summary>
		/// Game and ContentManager are read from root before the body runs, so a null root throws
		/// before any logging.
		/// </summary>
		public PuzzleHlfeatureChipsViewBase(Node root)
            : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// The rectangle is copied once at construction; nothing in this class updates it
			// afterwards.
			BoundingRect = root.BoundingRect;

			// The passed node becomes this wrapper's child, and the event methods below target
			// that node rather than the wrapper itself.
			AddChild(root);

			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			// This override only adds a trace line. The base call must stay so the node's normal
			// initialization still runs.
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			// The trace comes first, then the base teardown; keep the base call when changing this
			// method.
			base.OnDeinitialize();
		}

        /// <summary>
        /// This only stores the node; unlike the content view, there is no child lookup or
        /// verification step.
        /// </summary>
        void InitializeComponent(Node root)
		{
			_root =  root;
		}
		


		/// <summary>
		/// The methods are not declared in numeric order. Each event is independent, so the order
		/// of declarations has no effect.
		/// </summary>
		public void Root_anim_8()
		{
			Log.Info("Sending event Root anim_8");
			// The lambda reads _root when it runs, not when this method is called, so it would see
			// a later reassignment of the field.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_8")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal; with false, it runs
		/// at once on the calling thread.
		/// </summary>
		public void Root_anim_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_8");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_8")));
			}
			else
			{
				// This branch writes no log line, so direct sends leave no "Sending event" trace.
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_8"));
			}
		}
		


		public void Root_anim_9()
		{
			Log.Info("Sending event Root anim_9");
			// A new ParamEvent carrying the string is built inside the lambda each time it runs;
			// nothing is cached between calls.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_9")));
		}

		public void Root_anim_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_9");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_9")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_9"));
			}
		}
		


		public void Root_anim()
		{
			Log.Info("Sending event Root anim");
			// "anim" with no suffix is a separate event string from anim_0 through anim_14.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void Root_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		


		public void Root_anim_1()
		{
			Log.Info("Sending event Root anim_1");
			// The log message and event string are written out separately in each pair, so
			// renaming an event means editing every literal in both methods.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_1")));
		}

		public void Root_anim_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_1");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_1")));
			}
			else
			{
				// This works like the other _Sync methods' direct path: the caller's thread sends
				// the event, and nothing marshals or logs.
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_1"));
			}
		}
		


		public void Root_anim_2()
		{
			Log.Info("Sending event Root anim_2");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_2")));
		}

		public void Root_anim_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_2");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_2")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_2"));
			}
		}
		


		public void Root_anim_3()
		{
			Log.Info("Sending event Root anim_3");
			// Any value MarshalAsync returns is discarded, so the caller gets no handle on when
			// the event is actually sent.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_3")));
		}

		public void Root_anim_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_3");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_3")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_3"));
			}
		}
		


		public void Root_anim_4()
		{
			Log.Info("Sending event Root anim_4");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_4")));
		}

		public void Root_anim_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_4");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_4")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_4"));
			}
		}
		


		public void Root_anim_5()
		{
			Log.Info("Sending event Root anim_5");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_5")));
		}

		public void Root_anim_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_5");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_5")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_5"));
			}
		}
		


		public void Root_anim_6()
		{
			Log.Info("Sending event Root anim_6");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_6")));
		}

		public void Root_anim_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_6");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_6")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_6"));
			}
		}
		


		public void Root_anim_7()
		{
			Log.Info("Sending event Root anim_7");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_7")));
		}

		public void Root_anim_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_7");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_7")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_7"));
			}
		}
		


		public void Root_anim_0()
		{
			Log.Info("Sending event Root anim_0");
			// anim_0 sits between anim_7 and static in this class, and its pair behaves like every
			// other anim_N pair.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_0")));
		}

		public void Root_anim_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_0");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_0")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_0"));
			}
		}
		


		public void Root_static()
		{
			Log.Info("Sending event Root static");
			// Here "static" is only an event name, and it is sent the same way as the animation
			// events.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("static")));
		}

		public void Root_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root static");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("static")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("static"));
			}
		}
		


		public void Root_anim_12()
		{
			Log.Info("Sending event Root anim_12");
			// anim_12 through anim_14 are declared out of sequence with anim_10 and anim_11, so
			// find these methods by name rather than by position.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_12")));
		}

		public void Root_anim_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_12");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_12")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_12"));
			}
		}
		


		public void Root_anim_13()
		{
			Log.Info("Sending event Root anim_13");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_13")));
		}

		public void Root_anim_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_13");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_13")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_13"));
			}
		}
		


		public void Root_anim_10()
		{
			Log.Info("Sending event Root anim_10");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_10")));
		}

		public void Root_anim_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_10");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_10")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_10"));
			}
		}
		


		public void Root_anim_11()
		{
			Log.Info("Sending event Root anim_11");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_11")));
		}

		public void Root_anim_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_11");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_11")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_11"));
			}
		}
		


		public void Root_anim_14()
		{
			Log.Info("Sending event Root anim_14");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_14")));
		}

		public void Root_anim_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim_14");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim_14")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim_14"));
			}
		}
		


		public void Root_default()
		{
			Log.Info("Sending event Root default");
			// The other views in this folder send the same "default" string to their own targets.
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// Calling with no argument takes the marshalled path, because marshal defaults to true.
		/// </summary>
		public void Root_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root default");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
	}

}
