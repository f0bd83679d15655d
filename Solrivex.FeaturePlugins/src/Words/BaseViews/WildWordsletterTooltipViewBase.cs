/*
 * Wraps a loaded scene node as a tooltip view. The constructor takes the root's bounds, attaches
 * the root as a child, then finds the "Modes" node and the "tooltipText" text node under it by
 * breadth-first search. The remaining methods send named string events to the Modes state machine,
 * either through ContextMarshaller for the Game or directly on the caller's thread.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class WildWordsletterTooltipViewBase : Node
	{
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WildWordsletterTooltipViewBase");

		protected Node _root;
		public Node SceneRoot { get { return _root; } }

		protected Node _modes;
		public Node Modes { get { return _modes; } }

		protected BitmapTextNode _tooltipText;
		public BitmapTextNode TooltipText { get { return _tooltipText; } }

		public WildWordsletterTooltipViewBase(Pulse.Scene.Node root): base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// The view copies the root's bounds so it covers the same area as the scene it wraps.
			BoundingRect = root.BoundingRect;

			AddChild(root);

			// Lookups run after the root is attached; if either node is missing, construction
			// fails with ViewVerificationException.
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



		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");
			if (null == _modes) throw new ViewVerificationException("Can not find field _modes");

			_tooltipText = _modes.BfSearch<BitmapTextNode>("tooltipText");
			if (null == _tooltipText) throw new ViewVerificationException("Can not find field _tooltipText");
		}


		public void Modes_tooltip_letter()
		{
			Log.Info("Sending event Modes tooltip_letter");

			// The send is handed to ContextMarshaller.MarshalAsync for the Game instead of running
			// on the caller's thread.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_letter")));
		}

		public void Modes_tooltip_letter_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes tooltip_letter");

				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_letter")));
			}
			else
			{
				// With marshal set to false, the event is sent on the calling thread and no log
				// entry is written.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_letter"));
			}
		}

		public void Modes_tooltip_letter_top()
		{
			Log.Info("Sending event Modes tooltip_letter_top");

			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_letter_top")));
		}

		public void Modes_tooltip_letter_top_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes tooltip_letter_top");

				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_letter_top")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_letter_top"));
			}
		}

		public void Modes_tooltip_default()
		{
			Log.Info("Sending event Modes tooltip_default");

			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default")));
		}

		public void Modes_tooltip_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes tooltip_default");

				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default")));
			}
			else
			{
				// The same marshal or direct choice applies to the "tooltip_default" event.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
			}
		}
}

}
