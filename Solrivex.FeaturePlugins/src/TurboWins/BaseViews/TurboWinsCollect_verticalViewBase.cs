/*
 * Adopts a loaded scene node as this view's child and copies its bounding rectangle. It then
 * locates Modes under that root, and snowflakeHolder and multiplierText inside Modes, throwing
 * ViewVerificationException at the first one not found. The public methods push the string events
 * "indicator", "anim" and "empty" into the Modes state machine, either through ContextMarshaller
 * or straight from the calling thread.
 */
using Solrivex.Common.Logging;
using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews {
	public class TurboWinsCollect_verticalViewBase : Node {
		protected Node _root;
		protected Node _modes;
		protected Node _snowflakeHolder;
		protected BitmapTextNode _multiplierText;
		public Node SceneRoot {
			get { return _root; }
		}
		public Node Modes {
			get { return _modes; }
		}
		public Node SnowflakeHolder {
			get { return _snowflakeHolder; }
		}
		public BitmapTextNode MultiplierText {
			get { return _multiplierText; }
		}
		

		
		public TurboWinsCollect_verticalViewBase(Node root) : base(root.Game, root.ContentManager) {

			Log.Trace("Constructor");
			
			BoundingRect = root.BoundingRect;
			
			AddChild(root);
			
			InitializeComponent(root);
		}

		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// The two inner nodes are looked up under _modes rather than _root, so a node with the
		/// same name elsewhere in the scene is not found.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
			if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
			_multiplierText = _modes.BfSearch<BitmapTextNode>("multiplierText");
			if (_multiplierText == null) throw new ViewVerificationException("Can not find field _multiplierText");
		}

		/// <summary>
		/// Hands the send to ContextMarshaller.MarshalAsync on Game and returns without waiting;
		/// anim and empty work the same way.
		/// </summary>
		public void Modes_indicator() {
			Log.Info("Sending event Modes indicator");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
		}
		/// <summary>
		/// A false marshal sends immediately on the current thread and writes no log entry;
		/// otherwise the send goes through ContextMarshaller.Marshal.
		/// </summary>
		public void Modes_indicator_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes indicator");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
			}
		}
		public void Modes_anim() {
			Log.Info("Sending event Modes anim");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		public void Modes_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes anim");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		public void Modes_empty() {
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		public void Modes_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboWinsCollect_verticalViewBase");
		
	}

}
