/*
 * Wraps an already loaded scene subtree for a popup with a share checkbox, a win text and a
 * collect button. The constructor adopts the given root node, finds each named child and connects
 * the two click sources to public events. Lookups are nested: Modes must sit under the root,
 * ShareContainer, winTxt and collectBtn under Modes, and ShareChb under ShareContainer. Any node
 * that is not found throws ViewVerificationException. The other public methods only send fixed
 * string events to the state machines of Modes, ShareContainer or collectBtn, each in a
 * MarshalAsync form and a _Sync form. Dispose removes the click handlers added during
 * construction.
 */
using System;

using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsBuzzerBoosterPopupsBuzzBoostEndCompensation_verticalViewBase : Pulse.Scene.Node
	{		
		/// <summary>
		/// These fields are set only inside InitializeComponent, and the read-only properties below
		/// return the same references. Subclasses can use the fields directly.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _shareContainer;
		protected Pulse.Scene.CheckBoxNode _shareChb;
		protected Pulse.Scene.BitmapTextNode _winTxt;
		protected Pulse.Scene.ButtonNode _collectBtn;
		
		
		#region Public Properties
		
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		
		public Pulse.Scene.Node Modes
		{
			get
			{
				return _modes;
			}
		}
		
		public Pulse.Scene.Node ShareContainer
		{
			get
			{
				return _shareContainer;
			}
		}
		
		public Pulse.Scene.CheckBoxNode ShareChb
		{
			get
			{
				return _shareChb;
			}
		}
		
		public Pulse.Scene.BitmapTextNode WinTxt
		{
			get
			{
				return _winTxt;
			}
		}
		
		public Pulse.Scene.ButtonNode CollectBtn
		{
			get
			{
				return _collectBtn;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Game and ContentManager are read from root before the body runs, so a null root throws
		/// NullReferenceException at once. The order is: copy the bounding rect, attach root as a
		/// child, then resolve the named nodes.
		/// </summary>
		public PopupsBuzzerBoosterPopupsBuzzBoostEndCompensation_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// This field is static, so it is ready before any instance constructor runs, even though
		/// it is declared after the constructor that logs through it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostEndCompensation_verticalViewBase");		
		
		/// <summary>
		/// Each lookup searches under the node found just before it. Renaming or moving a node in
		/// the scene therefore fails construction with a message naming the field. Click handlers
		/// are added only after all five lookups succeed, so a failed lookup leaves nothing
		/// subscribed.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_shareContainer = _modes.BfSearch<Pulse.Scene.Node>("ShareContainer");
			if (_shareContainer == null) throw new ViewVerificationException("Can not find field _shareContainer");
			_shareChb = _shareContainer.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			_winTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("winTxt");
			if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
			_collectBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			_shareChb.Clicked += OnShareChbClicked;			_collectBtn.Clicked += OncollectBtnClicked;
		}
		
		/// <summary>
		/// The send of "show" to the Modes state machine is passed to
		/// ContextMarshaller.MarshalAsync together with this node's Game.
		/// </summary>
		public void Modes_show()
        {
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
		
		/// <summary>
		/// When marshal is true, the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. When it is false, the event is sent directly on the calling thread and no
		/// log line is written.
		/// </summary>
		public void Modes_show_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
        }
		
		public void Modes_default()
        {
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
		
		public void Modes_default_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
        }
		
		/// <summary>
		/// The event name is placed as is into a ParamEvent&lt;string&gt;. Nothing in this class
		/// checks that ShareContainer's state machine knows "hide_cbh" or "show_cbh".
		/// </summary>
		public void ShareContainer_hide_cbh()
        {
			Log.Info("Sending event ShareContainer hide_cbh");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
        }
		
		public void ShareContainer_hide_cbh_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event ShareContainer hide_cbh");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
			}
			else
			{
				_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh"));
			}
        }
		
		public void ShareContainer_show_cbh()
        {
			Log.Info("Sending event ShareContainer show_cbh");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
        }
		
		public void ShareContainer_show_cbh_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event ShareContainer show_cbh");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
			}
			else
			{
				_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh"));
			}
        }
		
		/// <summary>
		/// These methods target the collectBtn node, not Modes. The async and _Sync split works the
		/// same way as in the Modes methods.
		/// </summary>
		public void collectBtn_play_sound()
        {
			Log.Info("Sending event collectBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
		
		public void collectBtn_play_sound_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event collectBtn play_sound");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
        }
		
		public void collectBtn_stop_sound()
        {
			Log.Info("Sending event collectBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
		
		public void collectBtn_stop_sound_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event collectBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
        }
		
		/// <summary>
		/// The event is raised from OnShareChbClicked. With no subscriber, a checkbox click is only
		/// logged.
		/// </summary>
		public event Action ShareChbClicked;
		/// <summary>
		/// This method is attached to _shareChb.Clicked in InitializeComponent. An override that
		/// skips base loses both the log line and the ShareChbClicked event.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			if(ShareChbClicked != null)
			{
				ShareChbClicked();
			}
		}
		public event Action collectBtnClicked;
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");
			if(collectBtnClicked != null)
			{
				collectBtnClicked();
			}
		}
		
		/// <summary>
		/// Each handler is removed only if its field was set, then base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;			if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
