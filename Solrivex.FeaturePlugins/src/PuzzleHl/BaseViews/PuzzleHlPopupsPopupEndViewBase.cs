/*
 * Wraps a loaded scene subtree as a popup view. The constructor adopts the given root node as a
 * child, then finds the Modes node and the closeBtn button beneath it. It throws
 * ViewVerificationException if either node is missing. The public methods drive the scene by
 * sending fixed string events to the state machines of those two nodes, either through
 * ContextMarshaller with the view's Game or directly on the caller's thread. Button clicks are
 * passed on through the closeBtnClicked event, and the handler is detached in Dispose.
 */
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Shared;
using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlPopupsPopupEndViewBase: Pulse.Scene.Node
	{

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlPopupsPopupEndViewBase");

		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.ButtonNode _closeBtn;


		public Pulse.Scene.Node SceneRoot
		{
			get{ return _root; }
		}

		public Pulse.Scene.Node Modes
		{
			get{ return _modes; }
		}

		public Pulse.Scene.ButtonNode CloseBtn
		{
			get{ return _closeBtn; }
		}

		
		/// <summary>
		/// Raised with no arguments each time the button's Clicked fires; when no handler is
		/// attached, nothing happens.
		/// </summary>
		public event System.Action closeBtnClicked;
		
		/// <summary>
		/// Takes its Game, ContentManager and BoundingRect from root, and adds root as a child
		/// before InitializeComponent runs, so a missing node throws out of the constructor after
		/// the subtree is already added.
		/// </summary>
		public PuzzleHlPopupsPopupEndViewBase(Pulse.Scene.Node root):base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize ();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}


		/// <summary>
		/// The button is searched under _modes, not _root, so it must lie beneath the Modes node;
		/// the Clicked subscription is made only after both lookups have succeeded.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{ 
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_closeBtn.Clicked += OncloseBtnClicked;
		}

		
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("show")));
		}
		/// <summary>
		/// With marshal false the event is sent at once on the calling thread and nothing is
		/// logged; the other Sync methods follow the same pattern.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("show")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("show"));
			}
		}

		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("default")));
		}
		public void Modes_default_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("default")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("default"));
			}
		}

		
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("play_sound")));
		}
		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("play_sound")));
			} else {
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("play_sound"));
			}
		}

		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("stop_sound")));
		}
		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("stop_sound")));
			} else {
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("stop_sound"));
			}
		}


		/// <summary>
		/// An override that skips this base call stops closeBtnClicked from reaching its
		/// subscribers.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null) { closeBtnClicked(); }
		}
		protected override void Dispose (bool disposing)
		{
			Log.Trace("Dispose");
			// _closeBtn stays null if InitializeComponent stopped before resolving it, and this
			// guard covers that case.
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
