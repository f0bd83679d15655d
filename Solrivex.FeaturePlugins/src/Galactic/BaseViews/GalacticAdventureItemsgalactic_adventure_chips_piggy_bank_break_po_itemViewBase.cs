/*
 * Wraps a prebuilt scene node and, during construction, finds a descendant named "textItemStates",
 * throwing ViewVerificationException if it is absent. Two events, text_off and main_text_on, can
 * be sent to that node's state machine. Each can be queued through ContextMarshaller.MarshalAsync,
 * or sent through ContextMarshaller.Marshal by its _Sync form.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_po_itemViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_po_itemViewBase");

		protected Node _root;
		protected Node _textItemStates;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node TextItemStates
		{
			get { return _textItemStates; }
		}

		public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;

			this.AddChild(root);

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
		/// The lookup runs after root has been added as a child. If the node is missing, the
		/// constructor throws with root already attached to this unfinished wrapper, which is never
		/// returned to the caller.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_textItemStates = _root.BfSearch<Node>("textItemStates");
			if (_textItemStates == null)
				throw new ViewVerificationException("Can not find field _textItemStates");
		}

		public void textItemStates_text_off()
		{
			Log.Info("Sending event " + "textItemStates text_off");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
		}

		/// <summary>
		/// Passing marshal as false sends the event directly and skips the log line that both
		/// marshalled paths write.
		/// </summary>
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "textItemStates text_off");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}

		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event " + "textItemStates main_text_on");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
		}

		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}

		
	}
}
