/*
 * Wraps two loaded scene graphs in view classes that each drive a child node's state machine by
 * name. Each class is built from a root node. It attaches that root as a child, copies its bounds,
 * then looks up a descendant named "Modes" and keeps it. Every public Modes_* method sends one
 * fixed string event to that node's StateMachine. The send goes through ContextMarshaller, or
 * directly on the calling thread when a _Sync method gets marshal set to false. The two classes
 * share no state; each keeps its own root, Modes node and static logger.
 */
using System;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;
using Newtonsoft.Json;

using Action = System.Action;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	/// <summary>
	/// Base view for one crop scene. Construction must find "Modes" before any event method is
	/// usable, because every event method dereferences _modes.
	/// </summary>
	public class FarmHLCropsCrop_sweet_potatoViewBase : Node
	{
		/// <summary>
		/// One logger per class, shared by all instances. Its name is a string literal, so renaming
		/// the class does not rename the log source.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_sweet_potatoViewBase");

		/// <summary>
		/// Returns the same node that was passed to the constructor, which AddChild has placed
		/// under this view.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// The node found under the root by the name "Modes". After a successful constructor it is
		/// not null, unless a subclass overwrites the protected field.
		/// </summary>
		public Node Modes
		{
			get { return _modes; }
		}


		/// <summary>
		/// Protected, so subclasses can reach the scene directly; in this class both fields are set
		/// only in InitializeComponent.
		/// </summary>
		protected Node _root;
		protected Node _modes;


		/// <summary>
		/// Game and ContentManager are taken from root, so the view and its scene share them. A
		/// null root fails with a NullReferenceException while the base arguments are evaluated,
		/// before any logging.
		/// </summary>
		public FarmHLCropsCrop_sweet_potatoViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Gives this wrapper the same bounding rectangle as the content it holds.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookup. If "Modes" is missing, the constructor
			// throws after this point, so no view instance reaches the caller.
			AddChild(root);

			// Runs last in the constructor, so the bounds and the child link are already in place
			// when the lookup starts.
			InitializeComponent(root);
		}

		/// <summary>
		/// Logs, then defers to Node so the base class hook still runs.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Teardown counterpart: trace first, then the base implementation.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Stores root and resolves "Modes" with BfSearch. A null result throws
		/// ViewVerificationException with a message naming _modes, so a scene without that node is
		/// rejected at construction rather than at the first event.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes"); if(_modes==null) throw new ViewVerificationException("Can not find field _modes");
		} // InitializeComponent


		/// <summary>
		/// Fire-and-forget form: logs, then passes a lambda to ContextMarshaller.MarshalAsync with
		/// this view's Game and ignores any value it returns. The lambda reads _modes when it runs,
		/// not when it is queued, so a reassigned field would receive the event.
		/// </summary>
		public void Modes_step_1()
		{
			Log.Info("Sending event Modes step_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
		}

		/// <summary>
		/// With marshal true (the default), this logs and hands the send to
		/// ContextMarshaller.Marshal. With false, it calls SendEvent on the caller's thread and
		/// skips both the marshaller and the log line.
		/// </summary>
		public void Modes_step_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
			}
			else
			{
				// Direct path: no log entry is written, so events sent this way do not appear in
				// the Info log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
			}
		}

		/// <summary>
		/// Each pair sends exactly the text after "Modes_" in its name; for example, Modes_step_3
		/// sends "step_3".
		/// </summary>
		public void Modes_step_3()
		{
			Log.Info("Sending event Modes step_3");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
		}

		public void Modes_step_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_3");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
			}
		}

		public void Modes_step_2()
		{
			Log.Info("Sending event Modes step_2");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
		}

		public void Modes_step_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
			}
		}

		public void Modes_step_5()
		{
			Log.Info("Sending event Modes step_5");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
		}

		public void Modes_step_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_5");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
			}
		}

		/// <summary>
		/// Multi-part names keep every underscore in the event, so Modes_step_3_4 sends "step_3_4",
		/// a string distinct from both "step_3" and "step_4".
		/// </summary>
		public void Modes_step_3_4()
		{
			Log.Info("Sending event Modes step_3_4");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
		}

		public void Modes_step_3_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_3_4");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
			}
		}

		public void Modes_step_0_1()
		{
			Log.Info("Sending event Modes step_0_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
		}

		public void Modes_step_0_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_0_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
			}
		}

		public void Modes_step_2_3()
		{
			Log.Info("Sending event Modes step_2_3");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
		}

		public void Modes_step_2_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_2_3");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
			}
		}

		public void Modes_step_4_5()
		{
			Log.Info("Sending event Modes step_4_5");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
		}

		public void Modes_step_4_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_4_5");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
			}
		}

		public void Modes_step_1_2()
		{
			Log.Info("Sending event Modes step_1_2");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
		}

		public void Modes_step_1_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_1_2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
			}
		}

		public void Modes_step_4()
		{
			Log.Info("Sending event Modes step_4");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
		}

		public void Modes_step_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_4");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
			}
		}

		/// <summary>
		/// Last pair in this class. Method order does not matter: each call is independent and
		/// keeps no record of earlier events.
		/// </summary>
		public void Modes_step_0()
		{
			Log.Info("Sending event Modes step_0");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
		}

		public void Modes_step_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_0");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
			}
		}

	} // FarmHLCropsCrop_sweet_potatoViewBase

	/// <summary>
	/// Same members, fields and event strings as the sweet potato view, with its own logger name.
	/// The classes share no code, so an edit to one leaves the other unchanged.
	/// </summary>
	public class FarmHLCropsCrop_tomatoViewBase : Node
	{
		/// <summary>
		/// Separate static logger, so tomato traces and sweet potato traces can be told apart by
		/// source name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_tomatoViewBase");

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Modes
		{
			get { return _modes; }
		}


		protected Node _root;
		protected Node _modes;


		/// <summary>
		/// Same construction order as the sweet potato view: base arguments from root, bounds copy,
		/// AddChild, then the "Modes" lookup that can throw.
		/// </summary>
		public FarmHLCropsCrop_tomatoViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each tomato instance resolves its own "Modes" node under its own root, so two views
		/// built from different roots never share a _modes.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes"); if(_modes==null) throw new ViewVerificationException("Can not find field _modes");
		} // InitializeComponent


		/// <summary>
		/// Queued send of "step_1". ContextMarshaller receives this view's Game, which came from
		/// root.Game in the constructor.
		/// </summary>
		public void Modes_step_1()
		{
			Log.Info("Sending event Modes step_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
		}

		/// <summary>
		/// Because the default is true, a plain call to Modes_step_1_Sync() is routed through
		/// ContextMarshaller.Marshal rather than sent inline.
		/// </summary>
		public void Modes_step_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
			}
		}

		public void Modes_step_3()
		{
			Log.Info("Sending event Modes step_3");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
		}

		public void Modes_step_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_3");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
			}
		}

		public void Modes_step_2()
		{
			Log.Info("Sending event Modes step_2");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
		}

		public void Modes_step_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
			}
		}

		public void Modes_step_5()
		{
			Log.Info("Sending event Modes step_5");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
		}

		public void Modes_step_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_5");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
			}
		}

		public void Modes_step_3_4()
		{
			Log.Info("Sending event Modes step_3_4");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
		}

		public void Modes_step_3_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_3_4");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
			}
		}

		public void Modes_step_0_1()
		{
			Log.Info("Sending event Modes step_0_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
		}

		public void Modes_step_0_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_0_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
			}
		}

		public void Modes_step_2_3()
		{
			Log.Info("Sending event Modes step_2_3");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
		}

		public void Modes_step_2_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_2_3");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
			}
		}

		/// <summary>
		/// Sends "step_4_5". If _modes were null here, the failure would occur inside the
		/// marshalled lambda rather than at this call.
		/// </summary>
		public void Modes_step_4_5()
		{
			Log.Info("Sending event Modes step_4_5");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
		}

		public void Modes_step_4_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_4_5");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
			}
		}

		public void Modes_step_1_2()
		{
			Log.Info("Sending event Modes step_1_2");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
		}

		public void Modes_step_1_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_1_2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
			}
		}

		public void Modes_step_4()
		{
			Log.Info("Sending event Modes step_4");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
		}

		public void Modes_step_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_4");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
			}
		}

		/// <summary>
		/// Both step_0 methods build a new ParamEvent&lt;string&gt; on every call, so no event
		/// object is reused across sends.
		/// </summary>
		public void Modes_step_0()
		{
			Log.Info("Sending event Modes step_0");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
		}

		public void Modes_step_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes step_0");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
			}
			else
			{
				// Unmarshalled send. As in every _Sync method, marshal set to false bypasses the
				// log line in the other branch.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
			}
		}

	} // FarmHLCropsCrop_tomatoViewBase
} // Solrivex.FeaturePlugins.FarmHl.BaseViews
