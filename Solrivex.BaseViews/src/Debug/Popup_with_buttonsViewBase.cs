/*
 * Builds a view over a scene root holding sixteen controls: eight speed buttons, two checkboxes, a
 * close button and five numbered buttons. Each control is exposed as a public event of the same
 * base name. The constructor attaches the root, resolves every control, and subscribes a virtual
 * handler per control. Each handler logs, then raises its event when anyone listens. Dispose
 * reverses the subscriptions before the base node is disposed.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is Popup_with_buttonsView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class Popup_with_buttonsViewBase : Node
	{
		/// <summary>
		/// These are assigned only in InitializeComponent. Subclasses may read them, for example to
		/// change state, but replacing one after construction would leave the old node subscribed.
		/// </summary>
		protected ButtonNode _btn_speed_7;
		protected ButtonNode _btn_speed_6;
		protected ButtonNode _btn_speed_5;
		protected ButtonNode _btn_speed_4;
		protected ButtonNode _btn_speed_3;
		protected ButtonNode _btn_speed_2;
		protected ButtonNode _btn_speed_1;
		protected ButtonNode _btn_speed_0;
		protected CheckBoxNode _checkBox_UI;
		protected CheckBoxNode _checkBox_HTTP;
		protected ButtonNode _closeBtn;
		protected ButtonNode _btn_4;
		protected ButtonNode _btn_3;
		protected ButtonNode _btn_2;
		protected ButtonNode _btn_1;
		protected ButtonNode _btn_0;
		/// <summary>
		/// Listeners attach here. With no subscriber, a click produces only the Info log entry.
		/// </summary>
		public event System.Action Btn_speed_7Clicked;
		public event System.Action Btn_speed_6Clicked;
		public event System.Action Btn_speed_5Clicked;
		public event System.Action Btn_speed_4Clicked;
		public event System.Action Btn_speed_3Clicked;
		public event System.Action Btn_speed_2Clicked;
		public event System.Action Btn_speed_1Clicked;
		public event System.Action Btn_speed_0Clicked;
		public event System.Action CheckBox_UIClicked;
		public event System.Action CheckBox_HTTPClicked;
		public event System.Action CloseBtnClicked;
		public event System.Action Btn_4Clicked;
		public event System.Action Btn_3Clicked;
		public event System.Action Btn_2Clicked;
		public event System.Action Btn_1Clicked;
		public event System.Action Btn_0Clicked;

		#region private
		private static readonly ILogger Log;
		static Popup_with_buttonsViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("Popup_with_buttonsViewBase");
		}
		#endregion // private

		protected Node _root;

		/// <summary>
		/// The root's BoundingRect is copied before AddChild, and the control lookups run last,
		/// once the root is already a child.
		/// </summary>
		public Popup_with_buttonsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Lookup strings are capitalised scene names, while the exception text uses the field
		/// name. For example, a missing "Btn_speed_7" node throws "Can not find field
		/// _btn_speed_7". Every lookup precedes every subscription, so the first missing node
		/// aborts construction with nothing subscribed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_btn_speed_7 = _root.BfSearch<ButtonNode>("Btn_speed_7");
			if (_btn_speed_7 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_7");
			_btn_speed_6 = _root.BfSearch<ButtonNode>("Btn_speed_6");
			if (_btn_speed_6 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_6");
			_btn_speed_5 = _root.BfSearch<ButtonNode>("Btn_speed_5");
			if (_btn_speed_5 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_5");
			_btn_speed_4 = _root.BfSearch<ButtonNode>("Btn_speed_4");
			if (_btn_speed_4 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_4");
			_btn_speed_3 = _root.BfSearch<ButtonNode>("Btn_speed_3");
			if (_btn_speed_3 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_3");
			_btn_speed_2 = _root.BfSearch<ButtonNode>("Btn_speed_2");
			if (_btn_speed_2 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_2");
			_btn_speed_1 = _root.BfSearch<ButtonNode>("Btn_speed_1");
			if (_btn_speed_1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_1");
			_btn_speed_0 = _root.BfSearch<ButtonNode>("Btn_speed_0");
			if (_btn_speed_0 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_speed_0");
			_checkBox_UI = _root.BfSearch<CheckBoxNode>("CheckBox_UI");
			if (_checkBox_UI == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _checkBox_UI");
			_checkBox_HTTP = _root.BfSearch<CheckBoxNode>("CheckBox_HTTP");
			if (_checkBox_HTTP == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _checkBox_HTTP");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_btn_4 = _root.BfSearch<ButtonNode>("Btn_4");
			if (_btn_4 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_4");
			_btn_3 = _root.BfSearch<ButtonNode>("Btn_3");
			if (_btn_3 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_3");
			_btn_2 = _root.BfSearch<ButtonNode>("Btn_2");
			if (_btn_2 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_2");
			_btn_1 = _root.BfSearch<ButtonNode>("Btn_1");
			if (_btn_1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_1");
			_btn_0 = _root.BfSearch<ButtonNode>("Btn_0");
			if (_btn_0 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btn_0");
			_btn_speed_7.Clicked += OnBtn_speed_7Clicked;
			_btn_speed_6.Clicked += OnBtn_speed_6Clicked;
			_btn_speed_5.Clicked += OnBtn_speed_5Clicked;
			_btn_speed_4.Clicked += OnBtn_speed_4Clicked;
			_btn_speed_3.Clicked += OnBtn_speed_3Clicked;
			_btn_speed_2.Clicked += OnBtn_speed_2Clicked;
			_btn_speed_1.Clicked += OnBtn_speed_1Clicked;
			_btn_speed_0.Clicked += OnBtn_speed_0Clicked;
			_checkBox_UI.Clicked += OnCheckBox_UIClicked;
			_checkBox_HTTP.Clicked += OnCheckBox_HTTPClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_btn_4.Clicked += OnBtn_4Clicked;
			_btn_3.Clicked += OnBtn_3Clicked;
			_btn_2.Clicked += OnBtn_2Clicked;
			_btn_1.Clicked += OnBtn_1Clicked;
			_btn_0.Clicked += OnBtn_0Clicked;
		}

		/// <summary>
		/// Only traces. Subscriptions are made in the constructor and removed in Dispose, not here
		/// or in OnDeinitialize.
		/// </summary>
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
		/// The speed handlers follow one pattern: log the event name, then invoke the event only
		/// when it has subscribers. Overriding without calling base silences both.
		/// </summary>
		protected virtual void OnBtn_speed_7Clicked()
		{
			Log.Info("Btn_speed_7Clicked");
			if (Btn_speed_7Clicked != null)
			{
				Btn_speed_7Clicked();
			}
		}

		protected virtual void OnBtn_speed_6Clicked()
		{
			Log.Info("Btn_speed_6Clicked");
			if (Btn_speed_6Clicked != null)
			{
				Btn_speed_6Clicked();
			}
		}

		protected virtual void OnBtn_speed_5Clicked()
		{
			Log.Info("Btn_speed_5Clicked");
			if (Btn_speed_5Clicked != null)
			{
				Btn_speed_5Clicked();
			}
		}

		protected virtual void OnBtn_speed_4Clicked()
		{
			Log.Info("Btn_speed_4Clicked");
			if (Btn_speed_4Clicked != null)
			{
				Btn_speed_4Clicked();
			}
		}

		protected virtual void OnBtn_speed_3Clicked()
		{
			Log.Info("Btn_speed_3Clicked");
			if (Btn_speed_3Clicked != null)
			{
				Btn_speed_3Clicked();
			}
		}

		protected virtual void OnBtn_speed_2Clicked()
		{
			Log.Info("Btn_speed_2Clicked");
			if (Btn_speed_2Clicked != null)
			{
				Btn_speed_2Clicked();
			}
		}

		protected virtual void OnBtn_speed_1Clicked()
		{
			Log.Info("Btn_speed_1Clicked");
			if (Btn_speed_1Clicked != null)
			{
				Btn_speed_1Clicked();
			}
		}

		protected virtual void OnBtn_speed_0Clicked()
		{
			Log.Info("Btn_speed_0Clicked");
			if (Btn_speed_0Clicked != null)
			{
				Btn_speed_0Clicked();
			}
		}

		/// <summary>
		/// Checkbox clicks are forwarded the same way as button clicks, with no checked-state value
		/// passed along.
		/// </summary>
		protected virtual void OnCheckBox_UIClicked()
		{
			Log.Info("CheckBox_UIClicked");
			if (CheckBox_UIClicked != null)
			{
				CheckBox_UIClicked();
			}
		}

		protected virtual void OnCheckBox_HTTPClicked()
		{
			Log.Info("CheckBox_HTTPClicked");
			if (CheckBox_HTTPClicked != null)
			{
				CheckBox_HTTPClicked();
			}
		}

		/// <summary>
		/// CloseBtnClicked is raised like any other event. No closing or detaching happens in this
		/// class.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		protected virtual void OnBtn_4Clicked()
		{
			Log.Info("Btn_4Clicked");
			if (Btn_4Clicked != null)
			{
				Btn_4Clicked();
			}
		}

		protected virtual void OnBtn_3Clicked()
		{
			Log.Info("Btn_3Clicked");
			if (Btn_3Clicked != null)
			{
				Btn_3Clicked();
			}
		}

		protected virtual void OnBtn_2Clicked()
		{
			Log.Info("Btn_2Clicked");
			if (Btn_2Clicked != null)
			{
				Btn_2Clicked();
			}
		}

		protected virtual void OnBtn_1Clicked()
		{
			Log.Info("Btn_1Clicked");
			if (Btn_1Clicked != null)
			{
				Btn_1Clicked();
			}
		}

		protected virtual void OnBtn_0Clicked()
		{
			Log.Info("Btn_0Clicked");
			if (Btn_0Clicked != null)
			{
				Btn_0Clicked();
			}
		}

		/// <summary>
		/// Each unsubscription is null-guarded so Dispose tolerates fields left unset by an aborted
		/// InitializeComponent. The unsubscriptions run before base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_btn_speed_7 != null) _btn_speed_7.Clicked -= OnBtn_speed_7Clicked;
			if (_btn_speed_6 != null) _btn_speed_6.Clicked -= OnBtn_speed_6Clicked;
			if (_btn_speed_5 != null) _btn_speed_5.Clicked -= OnBtn_speed_5Clicked;
			if (_btn_speed_4 != null) _btn_speed_4.Clicked -= OnBtn_speed_4Clicked;
			if (_btn_speed_3 != null) _btn_speed_3.Clicked -= OnBtn_speed_3Clicked;
			if (_btn_speed_2 != null) _btn_speed_2.Clicked -= OnBtn_speed_2Clicked;
			if (_btn_speed_1 != null) _btn_speed_1.Clicked -= OnBtn_speed_1Clicked;
			if (_btn_speed_0 != null) _btn_speed_0.Clicked -= OnBtn_speed_0Clicked;
			if (_checkBox_UI != null) _checkBox_UI.Clicked -= OnCheckBox_UIClicked;
			if (_checkBox_HTTP != null) _checkBox_HTTP.Clicked -= OnCheckBox_HTTPClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_btn_4 != null) _btn_4.Clicked -= OnBtn_4Clicked;
			if (_btn_3 != null) _btn_3.Clicked -= OnBtn_3Clicked;
			if (_btn_2 != null) _btn_2.Clicked -= OnBtn_2Clicked;
			if (_btn_1 != null) _btn_1.Clicked -= OnBtn_1Clicked;
			if (_btn_0 != null) _btn_0.Clicked -= OnBtn_0Clicked;
			base.Dispose(disposing);
		}
	}
}
