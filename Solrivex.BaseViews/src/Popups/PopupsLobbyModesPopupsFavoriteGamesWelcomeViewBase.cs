/*
 * Wraps a popup scene whose root holds a Modes node with an OK button inside it. The constructor
 * adopts the root, finds both nodes and throws ViewVerificationException if either is missing. OK
 * clicks are re-raised as okBtnClicked until Dispose unhooks the handler, and hide/show events
 * reach the Modes state machine either marshalled or sent directly.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;	
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsLobbyModesPopupsFavoriteGamesWelcomeViewBase : Node
	{
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsLobbyModesPopupsFavoriteGamesWelcomeViewBase", null);

		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;
		
		public Node SceneRoot { get { return _root; }}
		public Node Modes { get { return _modes; }}
		public ButtonNode OkBtn { get { return _okBtn; }}
		
		public event System.Action okBtnClicked;

        public PopupsLobbyModesPopupsFavoriteGamesWelcomeViewBase(Node root)
			: base(root.Game, root.ContentManager)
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
		/// Modes is resolved first because the OK button is searched only under Modes, not under
		/// the whole root.
		/// </summary>
		private void InitializeComponent(Node root)
		{	
			_root = root;
            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

			_okBtn.Clicked+= OnokBtnClicked;
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		/// <summary>
		/// Passing marshal as false sends on the calling thread and skips the log line.
		/// </summary>
		public  void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event Modes hide");
			ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				} else {
			_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		public  void Modes_show_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event Modes show");
			ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
				} else {
			_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}




		/// <summary>
		/// When nothing is subscribed, only the log line is written; overrides that skip the base
		/// call suppress okBtnClicked.
		/// </summary>
		protected virtual void OnokBtnClicked ()
		{	
			Log.Info("okBtnClicked");
			if (okBtnClicked != null){
				okBtnClicked();
			}
		}

		/// <summary>
		/// Unhooks the OK handler before base disposal, tolerating a field that was never set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null) _okBtn.Clicked-= OnokBtnClicked;
			base.Dispose(disposing);
		}
    }
}
