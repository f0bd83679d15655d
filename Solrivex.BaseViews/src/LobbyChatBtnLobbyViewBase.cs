/*
 * Wraps a scene node as the lobby chat button view, binding a Modes node, an indicator with its
 * text inside it, and a chat button, and throwing ViewVerificationException for any that is
 * missing. The chat button's Clicked event is forwarded to the public chatBtnClicked event through
 * an overridable handler. Show and hide methods send string events to the state machines of Modes
 * and of the indicator, either marshalled with the Game or sent directly. Dispose detaches the
 * click handler before base cleanup.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using View = Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    public class LobbyChatBtnLobbyViewBase : Node 
    {
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(LobbyChatBtnLobbyViewBase));

		protected Node _root;
		protected Node _modes;
		protected Node _indicator;
		protected BitmapTextNode _indicator_text;
		protected ButtonNode _chatBtn;
		

        public LobbyChatBtnLobbyViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Lookups are nested: indicator is searched under Modes, indicator_text under indicator,
		/// and chatBtn under Modes. Modes must therefore be bound first and indicator before its
		/// text; reordering these lines would search from a null node.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			// bind node sceneRoot as _root
			_root = root;
			// bind node Modes as _modes
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new View.ViewVerificationException("Can not find field _modes");
			// bind node indicator as _indicator
			_indicator = _modes.BfSearch<Node>("indicator");
			if (_indicator == null) throw new View.ViewVerificationException("Can not find field _indicator");
			// bind node indicator_text as _indicator_text
			_indicator_text = _indicator.BfSearch<BitmapTextNode>("indicator_text");
			if (_indicator_text == null) throw new View.ViewVerificationException("Can not find field _indicator_text");
			// bind node chatBtn as _chatBtn
			_chatBtn = _modes.BfSearch<ButtonNode>("chatBtn");
			if (_chatBtn == null) throw new View.ViewVerificationException("Can not find field _chatBtn");
		
			// Bind chatBtn events
			_chatBtn.Clicked += OnchatBtnClicked;
			
        }
		
		
		

		
		
		// Expose node sceneRoot
		public Node SceneRoot => _root;
		// Expose node Modes
		public Node Modes => _modes;
		// Expose node indicator
		public Node Indicator => _indicator;
		// Expose node indicator_text
		public BitmapTextNode Indicator_text => _indicator_text;
		// Expose node chatBtn
		public ButtonNode ChatBtn => _chatBtn;
		// Action chatBtnClicked
		public event System.Action chatBtnClicked;
		

		

		
        
			public void Modes_show()
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			
			public void Modes_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event Modes show");
					ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
				}
				else
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
				}
			}
				
			public void Modes_hide()
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			
			public void Modes_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event Modes hide");
					ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				}
				else
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}
			}
			
        
			/// <summary>
			/// The indicator's events are named indicator_show and indicator_hide, not show and
			/// hide, so these methods send different strings than the Modes pair even though the
			/// pattern is the same.
			/// </summary>
			public void indicator_indicator_show()
			{
				Log.Info("Sending event indicator indicator_show");
				ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
			}
			
			/// <summary>
			/// marshal false sends indicator_show directly without logging; the default routes it
			/// through ContextMarshaller.Marshal.
			/// </summary>
			public void indicator_indicator_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event indicator indicator_show");
					ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
				}
				else
				{
					_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
				}
			}
				
			public void indicator_indicator_hide()
			{
				Log.Info("Sending event indicator indicator_hide");
				ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
			}
			
			public void indicator_indicator_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event indicator indicator_hide");
					ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
				}
				else
				{
					_indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
				}
			}
			
        
		/// <summary>
		/// An override that skips base stops chatBtnClicked from firing; with no subscribers the ?.
		/// makes the click a no-op.
		/// </summary>
		protected virtual void OnchatBtnClicked()
		{
			Log.Info("chatBtnClicked");
			chatBtnClicked?.Invoke();
		}
        

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// unbind events chatBtn
			if(_chatBtn != null) _chatBtn.Clicked -= OnchatBtnClicked;
			base.Dispose(disposing);
		}
    }

   
}
