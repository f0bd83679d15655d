/*
 * Wraps an already built scene tree as a popup view with a page and close, back and next buttons.
 * The constructor adds the given root as a child and copies its bounds, then finds a Modes node
 * and, beneath it, page, closeBtn, back and next, throwing ViewVerificationException if any is
 * missing. The sender methods push named string events into the state machine of one of those
 * nodes, either queued through ContextMarshaller.MarshalAsync, passed to
 * ContextMarshaller.Marshal, or sent directly. Button clicks travel the other way: each Clicked
 * event reaches a virtual handler that logs it and raises a public event, and Dispose detaches
 * those handlers.
 */
using MetroLog;
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventurePopupsInfoPopupViewBase : Node
	{
		/// <summary>
		/// The tree passed to the constructor; every other node field is found inside it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Parent of the page and all three buttons, and the target of the Modes_* senders.
		/// </summary>
		protected Node _modes;
		protected Node _page;
		protected ButtonNode _closeBtn;
		protected ButtonNode _back;
		protected ButtonNode _next;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node Page { get { return _page; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public ButtonNode Back { get { return _back; } }
		public ButtonNode Next { get { return _next; } }

		#region Constructor

		/// <summary>
		/// root must be non-null because its Game and ContentManager are read before anything else.
		/// BoundingRect and AddChild run before the lookup, so if a node is missing the root is
		/// already attached to this view when the exception is thrown.
		/// </summary>
		public GalacticAdventurePopupsInfoPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
		{
            Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
	        AddChild(root);

			InitializeComponent(root);
		}

        #endregion

        #region Initialize / Deinitialize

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
		/// page and the buttons are searched from _modes, not _root, so they must sit inside the
		/// Modes subtree. The checks run in order and stop at the first missing node, so the
		/// exception names only that one. Click handlers are attached last, so none is subscribed
		/// when a lookup fails.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_page = _modes.BfSearch<Node>("page");
			if (_page == null)
				throw new ViewVerificationException("Can not find field _page");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null)
				throw new ViewVerificationException("Can not find field _back");
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null)
				throw new ViewVerificationException("Can not find field _next");

			_closeBtn.Clicked += OncloseBtnClicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
		}

		#endregion

		#region Event Senders

		/// <summary>
		/// Only queues the send: the MarshalAsync result is discarded, so the caller does not wait
		/// for the event to be delivered.
		/// </summary>
		public void Modes_close()
		{
			Log.Info("Sending event Modes close");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("close")));
		}

		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal for Game. With false,
		/// SendEvent runs directly on the calling thread and no log line is written. Every *_Sync
		/// sender below follows this same split.
		/// </summary>
		public void Modes_close_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes close");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("close")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("close"));
			}
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void Modes_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_open()
		{
			Log.Info("Sending event Modes open");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("open")));
		}

		public void Modes_open_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes open");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("open")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("open"));
			}
		}
		/// <summary>
		/// closeBtn, back and next each have their own sender pairs, which differ only in the node
		/// they target and the event string they send.
		/// </summary>
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// back and next both accept up and dis, but the two pairs are declared in opposite orders;
		/// the event strings are identical.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void back_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void back_dis()
		{
			Log.Info("Sending event back dis");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void back_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		public void back_play_sound()
		{
			Log.Info("Sending event back play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void back_play_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event back play_sound");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void back_stop_sound()
		{
			Log.Info("Sending event back stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void back_stop_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event back stop_sound");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		public void next_dis()
		{
			Log.Info("Sending event next dis");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void next_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void next_up()
		{
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void next_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void next_play_sound()
		{
			Log.Info("Sending event next play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void next_play_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event next play_sound");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void next_stop_sound()
		{
			Log.Info("Sending event next stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void next_stop_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event next stop_sound");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		#endregion

		#region Event Handlers

			/// <summary>
			/// Raised only from OncloseBtnClicked. If nothing is subscribed, a click is just
			/// logged.
			/// </summary>
			public event Action closeBtnClicked;

			/// <summary>
			/// Virtual, so a subclass can react to the click itself. An override that does not call
			/// this base method stops closeBtnClicked from being raised.
			/// </summary>
			protected virtual void OncloseBtnClicked() 
			{
				Log.Info("closeBtnClicked");
				if(closeBtnClicked != null)
				{
					closeBtnClicked();
				}
			}

			/// <summary>
			/// Raised only from OnbackClicked, which has the same null check and override rule as
			/// the close handler.
			/// </summary>
			public event Action backClicked;

			protected virtual void OnbackClicked() 
			{
				Log.Info("backClicked");
				if(backClicked != null)
				{
					backClicked();
				}
			}

			/// <summary>
			/// Raised only from OnnextClicked, which follows the same pattern.
			/// </summary>
			public event Action nextClicked;

			protected virtual void OnnextClicked() 
			{
				Log.Info("nextClicked");
				if(nextClicked != null)
				{
					nextClicked();
				}
			}

		#endregion

		#region Dispose

		/// <summary>
		/// Unsubscribes from the buttons before base.Dispose runs. The null checks skip any button
		/// field that was never assigned.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			Log.Trace("Dispose");

			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_back != null) _back.Clicked -= OnbackClicked;
			if(_next != null) _next.Clicked -= OnnextClicked;
			base.Dispose (disposing);
		}

		#endregion

		/// <summary>
		/// The logger name is a fixed string, so renaming the class leaves log output under the old
		/// name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePopupsInfoPopupViewBase");
	}
}
