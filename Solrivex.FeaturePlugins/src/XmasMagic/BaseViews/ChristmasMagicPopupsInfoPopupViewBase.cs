/*
 * Wraps a loaded scene subtree as a popup view with back, next and close buttons and two content
 * nodes, page_top and page. The constructor adds the given root as a child, then looks up each
 * named node beneath it and throws ViewVerificationException if any is absent, so a constructed
 * instance starts with all seven references set. Button Clicked events pass through overridable
 * handlers to the public backClicked, nextClicked and closeBtnClicked events, and Dispose detaches
 * those handlers again. The remaining public methods drive visuals and sounds by sending named
 * string events to the state machine of Modes or of one button, either through
 * Pulse.ContextMarshaller with Game or directly on the calling thread.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicPopupsInfoPopupViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ChristmasMagicPopupsInfoPopupViewBase));
	
		/// <summary>
		/// Set by InitializeComponent: _root is the constructor argument and the others are found
		/// inside it, so after construction none is null unless a subclass reassigns it.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _back;
		protected ButtonNode _next;
		protected ButtonNode _closeBtn;
		protected Node _page_top;
		protected Node _page;
	
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public ButtonNode Back => _back;
		public ButtonNode Next => _next;
		public ButtonNode CloseBtn => _closeBtn;
		public Node Page_top => _page_top;
		public Node Page => _page;
		/// <summary>
		/// Raised with no arguments by OnbackClicked, OnnextClicked and OncloseBtnClicked; when
		/// nothing is subscribed, a click is only logged.
		/// </summary>
		public event Action backClicked;
		public event Action nextClicked;
		public event Action closeBtnClicked;
	
		/// <summary>
		/// Copies the root's BoundingRect so this wrapper covers the same area, attaches root as a
		/// child, and only then resolves the named nodes; if a node is missing, the exception
		/// leaves the constructor after root has already been added.
		/// </summary>
		public ChristmasMagicPopupsInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Modes is searched from the root, but the buttons and both page nodes are searched from
		/// Modes, so each must sit beneath the Modes node; a node with the right name elsewhere
		/// under root is not found, and the lookup throws. Click handlers are attached only after
		/// every lookup has succeeded, so a failed lookup leaves no subscription behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException($"Can not find field {nameof(_modes)}" );
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null) throw new ViewVerificationException($"Can not find field {nameof(_back)}" );
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null) throw new ViewVerificationException($"Can not find field {nameof(_next)}" );
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_closeBtn)}" );
			_page_top = _modes.BfSearch<Node>("page_top");
			if (_page_top == null) throw new ViewVerificationException($"Can not find field {nameof(_page_top)}" );
			_page = _modes.BfSearch<Node>("page");
			if (_page == null) throw new ViewVerificationException($"Can not find field {nameof(_page)}" );
	
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}
	
		/// <summary>
		/// Hands the send to Pulse.ContextMarshaller.MarshalAsync together with Game; the lambda
		/// reads _modes when it runs, not when this method is called. Every sender below without
		/// the _Sync suffix follows this pattern with its own node and event name.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
	
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal; with false, the
		/// event is sent directly on the calling thread and no log entry is written. The other
		/// _Sync methods repeat this shape.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
	
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// The back button gets senders for up, dis, sound_play and sound_stop, each with an async
		/// form and a _Sync form.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
	
		public void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up");
				Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void back_dis()
		{
			Log.Info("Sending event back dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
	
		public void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void back_sound_play()
		{
			Log.Info("Sending event back sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
	
		public void back_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void back_sound_stop()
		{
			Log.Info("Sending event back sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
	
		public void back_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// next gets the same four events as back, only declared with dis before up.
		/// </summary>
		public void next_dis()
		{
			Log.Info("Sending event next dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
	
		public void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		public void next_up()
		{
			Log.Info("Sending event next up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
	
		public void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up");
				Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void next_sound_play()
		{
			Log.Info("Sending event next sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
	
		public void next_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void next_sound_stop()
		{
			Log.Info("Sending event next sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
	
		public void next_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// The close button has senders only for sound_play and sound_stop, not for up or dis.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
	
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
	
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		

		/// <summary>
		/// Subscribed to _back.Clicked in InitializeComponent; it logs, then raises backClicked if
		/// anyone is listening. An override that skips the base call stops the public event from
		/// firing, since only this class can raise it.
		/// </summary>
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			if (backClicked != null)
			{
				backClicked();
			}
		}
		
		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			if (nextClicked != null)
			{
				nextClicked();
			}
		}
		
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		/// <summary>
		/// Removes the three handlers added by InitializeComponent before base disposal, so the
		/// buttons no longer call into this view; each field is null-checked first.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
	
			if (_back != null) _back.Clicked -= OnbackClicked;
			if (_next != null) _next.Clicked -= OnnextClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
	
			base.Dispose(disposing);
		}
	}
}
