/* Generated content, do not modify, your changes will be lost */

using System;
using Solrivex.Features;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	/// <summary>
	/// Wraps a chest popup subtree as a node. It exposes Modes, a grand prize text node and one ok
	/// button, whose click is forwarded as okBtnClicked.
	/// </summary>
	public class RedBeardTreasurePopupsTreasureChestViewBase : Pulse.Scene.Node
	{
	
		/// <summary>
		/// A single static logger named after the class, shared by every instance.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupsTreasureChestViewBase");
		protected Node _root;
		protected Node _modes;
		protected BitmapTextNode _grandPrizeTxt;
		protected ButtonNode _okBtn;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }
		public ButtonNode OkBtn { get { return _okBtn; } }

		public event Action okBtnClicked;

		/// <summary>
		/// Copies the root's bounds, adds the root as a child and then resolves names. A missing
		/// name throws after the root is attached.
		/// </summary>
		public RedBeardTreasurePopupsTreasureChestViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
		    Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			
			this.InitializeComponent(root);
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
		/// Both grandPrizeTxt and okBtn are searched under Modes, so they must be its descendants.
		/// A null result throws ViewVerificationException, and the click handler is attached only
		/// after both are found.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes"); if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_grandPrizeTxt = _modes.BfSearch<BitmapTextNode>("grandPrizeTxt"); if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn"); if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

			//component initialization
			_okBtn.Clicked += OnokBtnClicked;
		}
		
		/// <summary>
		/// Logs and sends "hide" to the Modes state machine through ContextMarshaller.MarshalAsync
		/// with Game.
		/// </summary>
		public void Modes_hide() 
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide")));

		}

		/// <summary>
		/// With marshal true this logs and uses ContextMarshaller.Marshal. With false it sends
		/// directly without logging.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide")));
			}

			else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide"));
			}
		}

		public void Modes_show() 
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("show")));

		}

		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("show")));
			}

			else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("show"));
			}
		}
		
		/// <summary>
		/// The sound events go to the ok button's state machine rather than to Modes.
		/// </summary>
		public void okBtn_sound_play() 
		{
			Log.Info("Sending event okBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));

		}

		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event okBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")));
			}

			else {
				_okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play"));
			}
		}

		public void okBtn_sound_stop() 
		{
			Log.Info("Sending event okBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));

		}

		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event okBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")));
			}

			else {
				_okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop"));
			}
		}
		
		/// <summary>
		/// Raises okBtnClicked only when it has subscribers. An override must call this base method
		/// to keep the event firing.
		/// </summary>
		protected virtual void OnokBtnClicked() 
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null) {
				okBtnClicked();
			}
		}

		/// <summary>
		/// Detaches the click handler if okBtn was assigned, then runs base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			//Close the resources
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
