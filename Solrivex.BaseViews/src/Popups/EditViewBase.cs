/*
 * Binds a layout node as a popup view with minimize, close, confirm and privacy-policy buttons,
 * seven numbered status buttons, four edit buttons and a connect button. Construction copies the
 * root's bounds, attaches the root and resolves every button by node name, throwing
 * ViewVerificationException at the first one missing. Each click is logged at Info and re-raised
 * as its own parameterless event, so any choice among the status buttons, and whatever the edit
 * buttons lead to, is handled by subscribers. Dispose unhooks every handler before the base
 * disposes.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class EditViewBase : Node
	{					
		/// <summary>
		/// Each field is the node name with an underscore prefix and the first letter lowercased,
		/// so node FBConnectBtn becomes _fBConnectBtn and status_btn_6 stays _status_btn_6.
		/// </summary>
		protected ButtonNode _minimizeBtn;
		/// <summary>
		/// Declared from 6 down to 0; lookup, subscription and unhooking keep that descending
		/// order.
		/// </summary>
		protected ButtonNode _status_btn_6;
		protected ButtonNode _status_btn_5;
		protected ButtonNode _status_btn_4;
		protected ButtonNode _status_btn_3;
		protected ButtonNode _status_btn_2;
		protected ButtonNode _status_btn_1;
		protected ButtonNode _status_btn_0;
		protected ButtonNode _editAvatarBtn;
		protected ButtonNode _editCountryBtn;
		protected ButtonNode _editGenderBtn;
		protected ButtonNode _editBirthBtn;
		protected ButtonNode _fBConnectBtn;
		protected ButtonNode _confirmBtn;
		protected ButtonNode _closeBtn;
		protected ButtonNode _privacyPolicyBtn;
		/// <summary>
		/// Each event is the node name plus Clicked, and each handler is On plus the event name;
		/// FBConnectBtn gives FBConnectBtnClicked and OnFBConnectBtnClicked.
		/// </summary>
		public event System.Action MinimizeBtnClicked;
		public event System.Action status_btn_6Clicked;
		public event System.Action status_btn_5Clicked;
		public event System.Action status_btn_4Clicked;
		public event System.Action status_btn_3Clicked;
		public event System.Action status_btn_2Clicked;
		public event System.Action status_btn_1Clicked;
		public event System.Action status_btn_0Clicked;
		public event System.Action EditAvatarBtnClicked;
		public event System.Action EditCountryBtnClicked;
		public event System.Action EditGenderBtnClicked;
		public event System.Action EditBirthBtnClicked;
		public event System.Action FBConnectBtnClicked;
		public event System.Action ConfirmBtnClicked;
		public event System.Action CloseBtnClicked;
		public event System.Action PrivacyPolicyBtnClicked;
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("EditViewBase");

		/// <summary>
		/// Protected so derived views can search the same layout for nodes that are not bound here.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// Bounds and child attachment happen before binding, so a missing button throws with root
		/// already attached.
		/// </summary>
		public EditViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// All sixteen lookups finish before the first subscription, so a failure leaves no handler
		/// attached. The message names the field rather than the node: a missing PrivacyPolicyBtn
		/// reports _privacyPolicyBtn.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_minimizeBtn = _root.BfSearch<ButtonNode>("MinimizeBtn");
			if (_minimizeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minimizeBtn");
			_status_btn_6 = _root.BfSearch<ButtonNode>("status_btn_6");
			if (_status_btn_6 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_6");
			_status_btn_5 = _root.BfSearch<ButtonNode>("status_btn_5");
			if (_status_btn_5 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_5");
			_status_btn_4 = _root.BfSearch<ButtonNode>("status_btn_4");
			if (_status_btn_4 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_4");
			_status_btn_3 = _root.BfSearch<ButtonNode>("status_btn_3");
			if (_status_btn_3 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_3");
			_status_btn_2 = _root.BfSearch<ButtonNode>("status_btn_2");
			if (_status_btn_2 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_2");
			_status_btn_1 = _root.BfSearch<ButtonNode>("status_btn_1");
			if (_status_btn_1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_1");
			_status_btn_0 = _root.BfSearch<ButtonNode>("status_btn_0");
			if (_status_btn_0 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_0");
			_editAvatarBtn = _root.BfSearch<ButtonNode>("EditAvatarBtn");
			if (_editAvatarBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _editAvatarBtn");
			_editCountryBtn = _root.BfSearch<ButtonNode>("EditCountryBtn");
			if (_editCountryBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _editCountryBtn");
			_editGenderBtn = _root.BfSearch<ButtonNode>("EditGenderBtn");
			if (_editGenderBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _editGenderBtn");
			_editBirthBtn = _root.BfSearch<ButtonNode>("EditBirthBtn");
			if (_editBirthBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _editBirthBtn");
			_fBConnectBtn = _root.BfSearch<ButtonNode>("FBConnectBtn");
			if (_fBConnectBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fBConnectBtn");
			_confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn");
			if (_confirmBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_privacyPolicyBtn = _root.BfSearch<ButtonNode>("PrivacyPolicyBtn");
			if (_privacyPolicyBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _privacyPolicyBtn");
			_minimizeBtn.Clicked += OnMinimizeBtnClicked;
			_status_btn_6.Clicked += Onstatus_btn_6Clicked;
			_status_btn_5.Clicked += Onstatus_btn_5Clicked;
			_status_btn_4.Clicked += Onstatus_btn_4Clicked;
			_status_btn_3.Clicked += Onstatus_btn_3Clicked;
			_status_btn_2.Clicked += Onstatus_btn_2Clicked;
			_status_btn_1.Clicked += Onstatus_btn_1Clicked;
			_status_btn_0.Clicked += Onstatus_btn_0Clicked;
			_editAvatarBtn.Clicked += OnEditAvatarBtnClicked;
			_editCountryBtn.Clicked += OnEditCountryBtnClicked;
			_editGenderBtn.Clicked += OnEditGenderBtnClicked;
			_editBirthBtn.Clicked += OnEditBirthBtnClicked;
			_fBConnectBtn.Clicked += OnFBConnectBtnClicked;
			_confirmBtn.Clicked += OnConfirmBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_privacyPolicyBtn.Clicked += OnPrivacyPolicyBtnClicked;
		}
		
			
		/// <summary>
		/// Adds a Trace entry, then defers to the base; no button state is touched here.
		/// </summary>
		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");

			
			base.OnInitialize ();
		}
		
		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			
			base.OnDeinitialize ();
		}
		
			
		
		/// <summary>
		/// Minimize is only logged and raised; this base class does not change its own visibility.
		/// </summary>
		protected virtual void OnMinimizeBtnClicked()
		{
			Log.Info ("MinimizeBtnClicked");
			if (MinimizeBtnClicked != null)
			{
				MinimizeBtnClicked();
			}
		}
		
		/// <summary>
		/// The status_btn_0 to status_btn_6 buttons each raise their own event. Log entries and
		/// event names keep the lowercase form exactly as it stands.
		/// </summary>
		protected virtual void Onstatus_btn_6Clicked()
		{
			Log.Info ("status_btn_6Clicked");
			// Raises the event only when a handler is attached, avoiding a NullReferenceException.
			if (status_btn_6Clicked != null)
			{
				status_btn_6Clicked();
			}
		}
		
		protected virtual void Onstatus_btn_5Clicked()
		{
			Log.Info ("status_btn_5Clicked");
			if (status_btn_5Clicked != null)
			{
				status_btn_5Clicked();
			}
		}
		
		protected virtual void Onstatus_btn_4Clicked()
		{
			Log.Info ("status_btn_4Clicked");
			if (status_btn_4Clicked != null)
			{
				status_btn_4Clicked();
			}
		}
		
		protected virtual void Onstatus_btn_3Clicked()
		{
			Log.Info ("status_btn_3Clicked");
			if (status_btn_3Clicked != null)
			{
				status_btn_3Clicked();
			}
		}
		
		protected virtual void Onstatus_btn_2Clicked()
		{
			Log.Info ("status_btn_2Clicked");
			if (status_btn_2Clicked != null)
			{
				status_btn_2Clicked();
			}
		}
		
		protected virtual void Onstatus_btn_1Clicked()
		{
			Log.Info ("status_btn_1Clicked");
			if (status_btn_1Clicked != null)
			{
				status_btn_1Clicked();
			}
		}
		
		/// <summary>
		/// No status button knows about the others, so any exclusive selection among the seven must
		/// be kept by subscribers.
		/// </summary>
		protected virtual void Onstatus_btn_0Clicked()
		{
			Log.Info ("status_btn_0Clicked");
			if (status_btn_0Clicked != null)
			{
				status_btn_0Clicked();
			}
		}
		
		/// <summary>
		/// The avatar, country, gender and birth edit buttons only raise events; this view opens
		/// nothing itself.
		/// </summary>
		protected virtual void OnEditAvatarBtnClicked()
		{
			Log.Info ("EditAvatarBtnClicked");
			if (EditAvatarBtnClicked != null)
			{
				EditAvatarBtnClicked();
			}
		}
		
		protected virtual void OnEditCountryBtnClicked()
		{
			Log.Info ("EditCountryBtnClicked");
			if (EditCountryBtnClicked != null)
			{
				EditCountryBtnClicked();
			}
		}
		
		protected virtual void OnEditGenderBtnClicked()
		{
			Log.Info ("EditGenderBtnClicked");
			if (EditGenderBtnClicked != null)
			{
				EditGenderBtnClicked();
			}
		}
		
		protected virtual void OnEditBirthBtnClicked()
		{
			Log.Info ("EditBirthBtnClicked");
			if (EditBirthBtnClicked != null)
			{
				EditBirthBtnClicked();
			}
		}
		
		/// <summary>
		/// Like every handler here, this is virtual; an override that omits the base call loses
		/// both the log entry and the event.
		/// </summary>
		protected virtual void OnFBConnectBtnClicked()
		{
			Log.Info ("FBConnectBtnClicked");
			if (FBConnectBtnClicked != null)
			{
				FBConnectBtnClicked();
			}
		}
		
		/// <summary>
		/// Confirm and close raise separate events; this class itself neither saves, validates nor
		/// hides anything for them.
		/// </summary>
		protected virtual void OnConfirmBtnClicked()
		{
			Log.Info ("ConfirmBtnClicked");
			if (ConfirmBtnClicked != null)
			{
				ConfirmBtnClicked();
			}
		}
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		/// <summary>
		/// Raised like the others; opening any policy content is up to subscribers.
		/// </summary>
		protected virtual void OnPrivacyPolicyBtnClicked()
		{
			Log.Info ("PrivacyPolicyBtnClicked");
			if (PrivacyPolicyBtnClicked != null)
			{
				PrivacyPolicyBtnClicked();
			}
		}
		
		/// <summary>
		/// Unhooks all sixteen button handlers, each guarded against a null button, before base
		/// disposal. Any button added to this view needs a matching removal here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			// Logged at Trace level, matching the lifecycle hooks, whereas clicks log at Info.
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_minimizeBtn != null)
			{
				_minimizeBtn.Clicked -= OnMinimizeBtnClicked;
			}
			// Removal follows the same order as subscription, with the status buttons going from 6
			// down to 0.
			if (_status_btn_6 != null)
			{
				_status_btn_6.Clicked -= Onstatus_btn_6Clicked;
			}
			if (_status_btn_5 != null)
			{
				_status_btn_5.Clicked -= Onstatus_btn_5Clicked;
			}
			if (_status_btn_4 != null)
			{
				_status_btn_4.Clicked -= Onstatus_btn_4Clicked;
			}
			if (_status_btn_3 != null)
			{
				_status_btn_3.Clicked -= Onstatus_btn_3Clicked;
			}
			if (_status_btn_2 != null)
			{
				_status_btn_2.Clicked -= Onstatus_btn_2Clicked;
			}
			if (_status_btn_1 != null)
			{
				_status_btn_1.Clicked -= Onstatus_btn_1Clicked;
			}
			if (_status_btn_0 != null)
			{
				_status_btn_0.Clicked -= Onstatus_btn_0Clicked;
			}
			if (_editAvatarBtn != null)
			{
				_editAvatarBtn.Clicked -= OnEditAvatarBtnClicked;
			}
			if (_editCountryBtn != null)
			{
				_editCountryBtn.Clicked -= OnEditCountryBtnClicked;
			}
			if (_editGenderBtn != null)
			{
				_editGenderBtn.Clicked -= OnEditGenderBtnClicked;
			}
			if (_editBirthBtn != null)
			{
				_editBirthBtn.Clicked -= OnEditBirthBtnClicked;
			}
			if (_fBConnectBtn != null)
			{
				_fBConnectBtn.Clicked -= OnFBConnectBtnClicked;
			}
			if (_confirmBtn != null)
			{
				_confirmBtn.Clicked -= OnConfirmBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_privacyPolicyBtn != null)
			{
				_privacyPolicyBtn.Clicked -= OnPrivacyPolicyBtnClicked;
			}

			
			// Called last so the handlers are removed while the buttons are still valid.
			base.Dispose (disposing);
		}
	}
}
