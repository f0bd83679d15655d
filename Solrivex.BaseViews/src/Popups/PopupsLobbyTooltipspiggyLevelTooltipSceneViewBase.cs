/*
 * Wraps a loaded piggy-level tooltip scene. The constructor adopts the root node, finds the Modes
 * node and a BitmapTextNode named levelText inside it, and throws ViewVerificationException if
 * either lookup returns null. LevelText exposes the text node to callers; nothing in this class
 * writes to it. The Modes_hide, Modes_show and Modes_empty methods each send their string event to
 * the Modes state machine. They do this asynchronously through ContextMarshaller, or through
 * Marshal or a direct call in the Sync forms.
 */
using MetroLog;

using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsLobbyTooltipspiggyLevelTooltipSceneViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLobbyTooltipspiggyLevelTooltipSceneViewBase");

		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		protected Node _modes;
		public Node Modes { get { return _modes; } }
		protected BitmapTextNode _levelText;
		public BitmapTextNode LevelText { get { return _levelText; } }

		/// <summary>
		/// The root's rectangle becomes this node's bounds, and the root is added as a child before
		/// its nodes are resolved.
		/// </summary>
		public PopupsLobbyTooltipspiggyLevelTooltipSceneViewBase(Node root) : base(root.Game, root.ContentManager)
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_levelText = _modes.BfSearch<BitmapTextNode>("levelText");
			if (_levelText == null)
				throw new ViewVerificationException("Can not find field _levelText");
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// marshal defaults to true and then uses ContextMarshaller.Marshal. Passing false sends
		/// the event immediately on the calling thread and writes no log entry.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		/// <summary>
		/// The same marshalling choice applies here, with the event name "empty".
		/// </summary>
		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
	}
}
