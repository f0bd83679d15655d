/*
 * Wraps a loaded scene subtree as a banner view. The constructor adopts the given root as a child,
 * copies its bounds, and finds the Modes node with the Level_count and FS_count text nodes and
 * okBtn beneath it; construction fails if any of them is missing. Callers drive the banner by
 * sending named events to state machines: "show_banner" and "hide_banner" to Modes, "hide" and
 * "up" to okBtn. Clicks on okBtn are passed on through okBtnClicked until Dispose detaches the
 * handler.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews
{
	public class freespins_levelupBannerViewBase :	Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("freespins_levelupBannerViewBase");
	
		protected Node _root;
		protected Node _modes;
		protected BitmapTextNode _level_count;
		protected BitmapTextNode _fS_count;
		protected ButtonNode _okBtn;
		
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public BitmapTextNode Level_count { get { return _level_count; } }
		public BitmapTextNode FS_count { get { return _fS_count; } }
		public ButtonNode OkBtn { get { return _okBtn; } }
		
		public event Action okBtnClicked;
		
		/// <summary>
		/// Bounds are copied before root is attached, and InitializeComponent runs last, so a
		/// missing node throws ViewVerificationException after root has already been added as a
		/// child.
		/// </summary>
		public freespins_levelupBannerViewBase(Node root) : base (root.Game, root.ContentManager)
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
		/// Every lookup except Modes searches inside _modes rather than the whole root, so the text
		/// nodes and the button must sit below Modes. The click handler is attached only after all
		/// four nodes are found.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");	
			_level_count = _modes.BfSearch<BitmapTextNode>("Level_count");
			if (_level_count == null) throw new ViewVerificationException("Can not find field _level_count");	
			_fS_count = _modes.BfSearch<BitmapTextNode>("FS_count");
			if (_fS_count == null) throw new ViewVerificationException("Can not find field _fS_count");	
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");	

			_okBtn.Clicked += OnokBtnClicked;
		}
		
		// Send events
		
		public void Modes_hide_banner()
		{
			Log.Info("Sending event Modes hide_banner");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_banner")));
		}
		
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false the event is sent directly from the caller and nothing
		/// is logged; every _Sync method here follows this pattern.
		/// </summary>
		public void Modes_hide_banner_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide_banner");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_banner")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_banner"));
			}
		}
		
		// Send events
		
		public void Modes_show_banner()
		{
			Log.Info("Sending event Modes show_banner");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_banner")));
		}
		
		public void Modes_show_banner_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_banner");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_banner")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_banner"));
			}
		}
		
		// Send events
		
		public void okBtn_hide()
		{
			Log.Info("Sending event okBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void okBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn hide");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		// Send events
		
		public void okBtn_up()
		{
			Log.Info("Sending event okBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void okBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn up");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Virtual so a derived view can change how clicks are passed on; with no subscribers only
		/// the log line runs.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{		
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Detaching stops the button from calling back into a disposed view; the null check
			// covers a view whose _okBtn was never assigned.
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;	
	
			base.Dispose(disposing);
		}
	}
}
