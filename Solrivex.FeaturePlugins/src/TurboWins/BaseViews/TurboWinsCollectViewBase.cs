/*
 * Wraps a loaded scene node as a view. The constructor adds the given root as a child, copies its
 * bounding rectangle, and resolves Modes under the root, then snowflakeHolder and multiplierText
 * under Modes. If any of these is missing it throws ViewVerificationException. The public methods
 * send the string events "indicator", "anim" and "empty" to the Modes node's state machine, either
 * through ContextMarshaller or directly on the calling thread.
 */
using Solrivex.Common.Logging;
using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews {
	public class TurboWinsCollectViewBase : Node {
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
		

		
		public TurboWinsCollectViewBase(Node root) : base(root.Game, root.ContentManager) {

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
		/// snowflakeHolder and multiplierText are searched within _modes, not _root, so they must
		/// sit inside the Modes subtree, and Modes must resolve first.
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
		/// Returns once the send is handed to ContextMarshaller.MarshalAsync; the anim and empty
		/// pairs below follow the same pattern.
		/// </summary>
		public void Modes_indicator() {
			Log.Info("Sending event Modes indicator");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
		}
		/// <summary>
		/// Passing marshal false skips both ContextMarshaller.Marshal and the log line, and sends
		/// on the calling thread.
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

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboWinsCollectViewBase");
		
	}

}
