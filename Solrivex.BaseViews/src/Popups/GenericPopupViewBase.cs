/*
 * Wraps a prebuilt popup tree with a title, four text lines, a button container and a close
 * button. Construction resolves every named node and fails with ViewVerificationException at the
 * first one absent. Each of the five buttons is relayed through its own public event. Five public
 * methods send fixed string events to the state machines of the root, the button container or the
 * close button. Dispose unhooks all the button handlers.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class GenericPopupViewBase : Node
	{
		protected Node _root;
		/// <summary>
		/// Parent of the four action buttons, and the target of the two ButtonContainer_ state
		/// events.
		/// </summary>
		protected Node _buttonContainer;
		protected ButtonNode _bottomBtn;
		protected BitmapTextNode _btn2Name;
		protected ButtonNode _askSupportBtn;
		protected ButtonNode _topBtn;
		protected BitmapTextNode _topBtnBtnName;
		protected ButtonNode _okBtn;
		protected BitmapTextNode _okBtnBtnName;
		protected BitmapTextNode _titleText;
		protected BitmapTextNode _line3;
		protected MultilineBitmapTextNode _line0;
		protected BitmapTextNode _line2;
		protected BitmapTextNode _line1;
		protected ButtonNode _closeBtn;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GenericPopupViewBase");

		public BitmapTextNode TitleText
		{
			get { return _titleText; }
		}
		public BitmapTextNode Line2
		{
			get { return _line2; }
		}
		public BitmapTextNode Line1
		{
			get { return _line1; }
		}

		public event Action bottomBtnClicked = null;
		public event Action AskSupportBtnClicked = null;
		public event Action topBtnClicked = null;
		public event Action OkBtnClicked = null;
		public event Action CloseBtnClicked = null;

		public GenericPopupViewBase (Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		/// <summary>
		/// Lookups are scoped: the four action buttons are searched under _buttonContainer, and
		/// each label under its own button. Both _topBtnBtnName and _okBtnBtnName search for
		/// "BtnName", so the scoping is what makes them resolve to separate buttons' labels. Each
		/// container must therefore be found before its children.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_buttonContainer = _root.BfSearch<Node>("ButtonContainer");
			if(_buttonContainer == null)
			{
				throw new ViewVerificationException("Can not find field _buttonContainer");
			}
			_bottomBtn = _buttonContainer.BfSearch<ButtonNode>("bottomBtn");
			if(_bottomBtn == null)
			{
				throw new ViewVerificationException("Can not find field _bottomBtn");
			}
			_btn2Name = _bottomBtn.BfSearch<BitmapTextNode>("Btn2Name");
			if(_btn2Name == null)
			{
				throw new ViewVerificationException("Can not find field _btn2Name");
			}
			_askSupportBtn = _buttonContainer.BfSearch<ButtonNode>("AskSupportBtn");
			if(_askSupportBtn == null)
			{
				throw new ViewVerificationException("Can not find field _askSupportBtn");
			}
			_topBtn = _buttonContainer.BfSearch<ButtonNode>("topBtn");
			if(_topBtn == null)
			{
				throw new ViewVerificationException("Can not find field _topBtn");
			}
			_topBtnBtnName = _topBtn.BfSearch<BitmapTextNode>("BtnName");
			if(_topBtnBtnName == null)
			{
				throw new ViewVerificationException("Can not find field _topBtnBtnName");
			}
			_okBtn = _buttonContainer.BfSearch<ButtonNode>("OkBtn");
			if(_okBtn == null)
			{
				throw new ViewVerificationException("Can not find field _okBtn");
			}
			_okBtnBtnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
			if(_okBtnBtnName == null)
			{
				throw new ViewVerificationException("Can not find field _okBtnBtnName");
			}
			_titleText = _root.BfSearch<BitmapTextNode>("TitleText");
			if(_titleText == null)
			{
				throw new ViewVerificationException("Can not find field _titleText");
			}
			_line3 = _root.BfSearch<BitmapTextNode>("Line3");
			if(_line3 == null)
			{
				throw new ViewVerificationException("Can not find field _line3");
			}
			_line0 = _root.BfSearch<MultilineBitmapTextNode>("Line0");
			if(_line0 == null)
			{
				throw new ViewVerificationException("Can not find field _line0");
			}
			_line2 = _root.BfSearch<BitmapTextNode>("Line2");
			if(_line2 == null)
			{
				throw new ViewVerificationException("Can not find field _line2");
			}
			_line1 = _root.BfSearch<BitmapTextNode>("Line1");
			if(_line1 == null)
			{
				throw new ViewVerificationException("Can not find field _line1");
			}
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_bottomBtn.Clicked += OnbottomBtnClicked;
			_askSupportBtn.Clicked += OnAskSupportBtnClicked;
			_topBtn.Clicked += OntopBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		protected virtual void OnbottomBtnClicked()
		{
			Log.Info("bottomBtnClicked");
			// The local copy keeps a subscriber removed between the check and the call from
			// producing a null invocation; the other four relays follow the same pattern.
			var handler = bottomBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		protected virtual void OnAskSupportBtnClicked()
		{
			Log.Info("AskSupportBtnClicked");
			var handler = AskSupportBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		protected virtual void OntopBtnClicked()
		{
			Log.Info("topBtnClicked");
			var handler = topBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			var handler = OkBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			var handler = CloseBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		/// <summary>
		/// The send is wrapped in a delegate passed to ContextMarshaller.MarshalAsync together with
		/// Game rather than made directly, so when the root's state machine receives
		/// "multiline_no_title" depends on that call, not on this method returning.
		/// </summary>
		public void Root_multiline_no_title()
		{
			Log.Info("Sending event Root multiline_no_title");
			ContextMarshaller.MarshalAsync(
				Game,
				delegate()
				{
					_root.StateMachine.SendEvent( new ParamEvent<string>( "multiline_no_title" ) );
				});
		}
		
		public void Root_multiline()
		{
			Log.Info("Sending event Root multiline");
			ContextMarshaller.MarshalAsync(
				Game,
				delegate()
				{
					_root.StateMachine.SendEvent( new ParamEvent<string>( "multiline" ) );
				});
		}
		
		/// <summary>
		/// The event string is passed unchanged in a ParamEvent&lt;string&gt;; how the container
		/// reacts depends only on its state machine.
		/// </summary>
		public void ButtonContainer_with_support_button()
		{
			Log.Info("Sending event ButtonContainer with_support_button");
			ContextMarshaller.MarshalAsync(
				Game,
				delegate()
				{
					_buttonContainer.StateMachine.SendEvent( new ParamEvent<string>( "with_support_button" ) );
				});
		}
		
		public void ButtonContainer_one_button()
		{
			Log.Info("Sending event ButtonContainer one_button");
			ContextMarshaller.MarshalAsync(
				Game,
				delegate()
				{
					_buttonContainer.StateMachine.SendEvent( new ParamEvent<string>( "one_button" ) );
				});
		}
		
		/// <summary>
		/// Targets the close button's own state machine, not the root's.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(
				Game,
				delegate()
				{
					_closeBtn.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
				});
		}
		/// <summary>
		/// Unhooks all five handlers before base.Dispose; each null check skips a button field that
		/// was never assigned.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			Log.Trace("Dispose");
			if(_bottomBtn != null)
			{
				_bottomBtn.Clicked -= OnbottomBtnClicked;
			}
			if(_askSupportBtn != null)
			{
				_askSupportBtn.Clicked -= OnAskSupportBtnClicked;
			}
			if(_topBtn != null)
			{
				_topBtn.Clicked -= OntopBtnClicked;
			}
			if(_okBtn != null)
			{
				_okBtn.Clicked -= OnOkBtnClicked;
			}
			if(_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			base.Dispose (disposing);
		}
	}
}
