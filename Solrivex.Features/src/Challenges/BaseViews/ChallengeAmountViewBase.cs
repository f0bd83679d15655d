/*
 * Wraps a loaded scene root in a view node and exposes its Modes child and the amountControllerTxt
 * text node under it. The constructor adopts the root's bounds, adds the root as a child and
 * resolves both nodes at once. It throws ViewVerificationException if either is missing, so the
 * show and hide methods can assume _modes is set. Showing and hiding send a "show" or "hide"
 * ParamEvent to the Modes state machine.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Solrivex.Common.View;
using Solrivex.Common.Util;

namespace Solrivex.Features.Challenges.BaseViews {
	public class ChallengeAmountViewBase : Node {
		protected Node _root;
		public Node SceneRoot { get => _root; }
		protected Node _modes;
		public Node Modes { get => _modes; }
		protected BitmapTextNode _amountControllerTxt;
		public BitmapTextNode AmountControllerTxt { get => _amountControllerTxt; }
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChallengeAmountViewBase");
		public ChallengeAmountViewBase(Node root) : base(root.Game, root.ContentManager) {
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

		private void InitializeComponent(Node root) {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_amountControllerTxt = _modes.BfSearch<BitmapTextNode>("amountControllerTxt");
			if (_amountControllerTxt == null) throw new ViewVerificationException("Can not find field _amountControllerTxt");
		}

		public void Modes_show() {
			Log.Info("Sending event Modes show");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		/// <summary>
		/// With marshal false the event goes straight to the state machine on the calling thread
		/// and is not logged; otherwise Game.Marshal is used in place of MarshalAsync.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes show");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void Modes_hide() {
			Log.Info("Sending event Modes hide");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void Modes_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
	}
}
