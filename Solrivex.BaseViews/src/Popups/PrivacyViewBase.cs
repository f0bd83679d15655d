/*
 * Wraps a loaded prefab node tree for a privacy popup. The constructor adopts the prefab root as a
 * child, copies its bounding rectangle, looks up every named child node and then hooks their
 * Clicked events. Any failed lookup throws ViewVerificationException and ends construction, so a
 * constructed instance holds non-null references in all node fields. A click flows from a node's
 * Clicked event to a protected virtual On... method, which logs it and raises a matching public
 * event or private delegate. The ..._Sync methods send named string events to the state machines
 * of the root and OkBtn, and Dispose detaches every click handler before the base class disposes.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// (Auto generated)
	/// Base class for PrivacyView. Contains all logic for wiring up events to the loaded PrivacyView prefab.
    /// </summary>
    public class PrivacyViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances; trace entries mark lifecycle calls and info
        /// entries mark clicks and sent events.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PrivacyViewBase");

        /// <summary>
        /// Holds the prefab root passed to the constructor. It receives the Root_..._Sync state
        /// machine events and is the node that CloseBtn, page, DisagreeBtn, OkBtn and InfoBtn are
        /// searched from.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Found under the name page. The four platform groups, the four ..._no_cbx nodes and
        /// FbText are all searched from this node rather than from the root.
        /// </summary>
        protected Node _page;
        /// <summary>
        /// Platform group node. Its three checkboxes are searched from it rather than from the
        /// page, which is how fb_cbx and subscribe_cbx, names shared by the AndroidTexts, IOSTexts,
        /// UWPTexts and CanvasTexts groups, resolve to a separate node per group.
        /// </summary>
        protected Node _androidTexts;
        protected CheckBoxNode _androidTextsfb_cbx;
        protected CheckBoxNode _androidTextssubscribe_cbx;
        protected CheckBoxNode _android_cbx;
        protected Node _iOSTexts;
        protected CheckBoxNode _iOSTextsfb_cbx;
        protected CheckBoxNode _iOSTextssubscribe_cbx;
        protected CheckBoxNode _ios_cbx;
        protected Node _uWPTexts;
        protected CheckBoxNode _uWPTextsfb_cbx;
        protected CheckBoxNode _uWPTextssubscribe_cbx;
        protected CheckBoxNode _uwp_cbx;
        protected Node _canvasTexts;
        protected CheckBoxNode _canvasTextsfb_cbx;
        protected CheckBoxNode _canvasTextssubscribe_cbx;
        protected CheckBoxNode _canvas_cbx;
        /// <summary>
        /// Held only as references; no click handler is attached to these four nodes.
        /// </summary>
        protected Node _androidTexts_no_cbx;
        protected Node _iOSTexts_no_cbx;
        protected Node _uWPTexts_no_cbx;
        protected Node _canvasTexts_no_cbx;
        /// <summary>
        /// Also the node from which the terms and privacy link buttons are searched.
        /// </summary>
        protected Node _fbText;
        protected ButtonNode _termsLinkBtn;
        protected ButtonNode _privacyLinkBtn;
        protected ButtonNode _disagreeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;

        /// <summary>
        /// Private delegates called by the matching checkbox On... methods when they are non-null;
        /// unlike the button events, they cannot be subscribed from outside the class.
        /// </summary>
        private Action AndroidTextsfb_cbxClicked;
        private Action AndroidTextssubscribe_cbxClicked;
        private Action android_cbxClicked;
        private Action IOSTextsfb_cbxClicked;
        private Action IOSTextssubscribe_cbxClicked;
        private Action ios_cbxClicked;
        private Action UWPTextsfb_cbxClicked;
        private Action UWPTextssubscribe_cbxClicked;
        private Action uwp_cbxClicked;
        private Action CanvasTextsfb_cbxClicked;
        private Action CanvasTextssubscribe_cbxClicked;
        private Action canvas_cbxClicked;

        /// <summary>
        /// Property for accessing the page node
        /// </summary>
        public Node Page
        {
            // Set once during construction; because a missing page throws, a constructed view
            // never returns null here.
            get { return _page; }
        }

		/// <summary>
		/// Public events raised by the virtual On...Clicked methods below. Each is null until
		/// something subscribes, which those methods check before invoking.
		/// </summary>
		public event Action CloseBtnClicked;
        public event Action TermsLinkBtnClicked;
        public event Action PrivacyLinkBtnClicked;
        public event Action DisagreeBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;


        /// <summary>
        /// Takes Game and ContentManager from the prefab root, so the view uses the same ones as
        /// the loaded prefab.
        /// </summary>
        public PrivacyViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Overriding BoundingRect to match prefab so that event bubbling work correctly
            BoundingRect = root.BoundingRect;

            // Attaches the prefab under this node; the fields set next still point into the prefab
            // tree through the root.
            AddChild(root);

            // All nodes are looked up before any handler is subscribed, so a missing node throws
            // before any Clicked handler is attached. For example, a prefab without OkBtn fails at
            // that lookup, and InfoBtn is never searched.
            InitializeComponent(root);
    
        }

        /// <summary>
        /// Only adds tracing around the base lifecycle call; a subclass overriding this should
        /// still call base so the chain reaches Node's own initialization.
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
        /// Initializes all fields and hooks events.
        /// </summary>
        /// <param name="root">Root node of the loaded prefab</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");        
            }
            
            _page = _root.BfSearch<Node>("page");
            if (_page == null)
            {
                throw new ViewVerificationException("Can not find field _page");        
            }
            
            _androidTexts = _page.BfSearch<Node>("AndroidTexts");
            if (_androidTexts == null)
            {
                throw new ViewVerificationException("Can not find field _androidTexts");        
            }
            
            _androidTextsfb_cbx = _androidTexts.BfSearch<CheckBoxNode>("fb_cbx");
            if (_androidTextsfb_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _androidTextsfb_cbx");        
            }
            
            _androidTextssubscribe_cbx = _androidTexts.BfSearch<CheckBoxNode>("subscribe_cbx");
            if (_androidTextssubscribe_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _androidTextssubscribe_cbx");        
            }
            
            _android_cbx = _androidTexts.BfSearch<CheckBoxNode>("android_cbx");
            if (_android_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _android_cbx");        
            }
            
            _iOSTexts = _page.BfSearch<Node>("IOSTexts");
            if (_iOSTexts == null)
            {
                throw new ViewVerificationException("Can not find field _iOSTexts");        
            }
            
            _iOSTextsfb_cbx = _iOSTexts.BfSearch<CheckBoxNode>("fb_cbx");
            if (_iOSTextsfb_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _iOSTextsfb_cbx");        
            }
            
            _iOSTextssubscribe_cbx = _iOSTexts.BfSearch<CheckBoxNode>("subscribe_cbx");
            if (_iOSTextssubscribe_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _iOSTextssubscribe_cbx");        
            }
            
            _ios_cbx = _iOSTexts.BfSearch<CheckBoxNode>("ios_cbx");
            if (_ios_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _ios_cbx");        
            }
            
            _uWPTexts = _page.BfSearch<Node>("UWPTexts");
            if (_uWPTexts == null)
            {
                throw new ViewVerificationException("Can not find field _uWPTexts");        
            }
            
            _uWPTextsfb_cbx = _uWPTexts.BfSearch<CheckBoxNode>("fb_cbx");
            if (_uWPTextsfb_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _uWPTextsfb_cbx");        
            }
            
            _uWPTextssubscribe_cbx = _uWPTexts.BfSearch<CheckBoxNode>("subscribe_cbx");
            if (_uWPTextssubscribe_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _uWPTextssubscribe_cbx");        
            }
            
            _uwp_cbx = _uWPTexts.BfSearch<CheckBoxNode>("uwp_cbx");
            if (_uwp_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _uwp_cbx");        
            }
            
            _canvasTexts = _page.BfSearch<Node>("CanvasTexts");
            if (_canvasTexts == null)
            {
                throw new ViewVerificationException("Can not find field _canvasTexts");        
            }
            
            _canvasTextsfb_cbx = _canvasTexts.BfSearch<CheckBoxNode>("fb_cbx");
            if (_canvasTextsfb_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _canvasTextsfb_cbx");        
            }
            
            _canvasTextssubscribe_cbx = _canvasTexts.BfSearch<CheckBoxNode>("subscribe_cbx");
            if (_canvasTextssubscribe_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _canvasTextssubscribe_cbx");        
            }
            
            _canvas_cbx = _canvasTexts.BfSearch<CheckBoxNode>("canvas_cbx");
            if (_canvas_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _canvas_cbx");        
            }
            
            _androidTexts_no_cbx = _page.BfSearch<Node>("AndroidTexts_no_cbx");
            if (_androidTexts_no_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _androidTexts_no_cbx");        
            }
            
            _iOSTexts_no_cbx = _page.BfSearch<Node>("IOSTexts_no_cbx");
            if (_iOSTexts_no_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _iOSTexts_no_cbx");        
            }
            
            _uWPTexts_no_cbx = _page.BfSearch<Node>("UWPTexts_no_cbx");
            if (_uWPTexts_no_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _uWPTexts_no_cbx");        
            }
            
            _canvasTexts_no_cbx = _page.BfSearch<Node>("CanvasTexts_no_cbx");
            if (_canvasTexts_no_cbx == null)
            {
                throw new ViewVerificationException("Can not find field _canvasTexts_no_cbx");        
            }
            
            _fbText = _page.BfSearch<Node>("FbText");
            if (_fbText == null)
            {
                throw new ViewVerificationException("Can not find field _fbText");        
            }
            
            _termsLinkBtn = _fbText.BfSearch<ButtonNode>("TermsLinkBtn");
            if (_termsLinkBtn == null)
            {
                throw new ViewVerificationException("Can not find field _termsLinkBtn");        
            }
            
            _privacyLinkBtn = _fbText.BfSearch<ButtonNode>("PrivacyLinkBtn");
            if (_privacyLinkBtn == null)
            {
                throw new ViewVerificationException("Can not find field _privacyLinkBtn");        
            }
            
            _disagreeBtn = _root.BfSearch<ButtonNode>("DisagreeBtn");
            if (_disagreeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _disagreeBtn");        
            }
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");        
            }
            
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");        
            }
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _androidTextsfb_cbx.Clicked += OnAndroidTextsfb_cbxClicked;
            _androidTextssubscribe_cbx.Clicked += OnAndroidTextssubscribe_cbxClicked;
            _android_cbx.Clicked += Onandroid_cbxClicked;
            _iOSTextsfb_cbx.Clicked += OnIOSTextsfb_cbxClicked;
            _iOSTextssubscribe_cbx.Clicked += OnIOSTextssubscribe_cbxClicked;
            _ios_cbx.Clicked += Onios_cbxClicked;
            _uWPTextsfb_cbx.Clicked += OnUWPTextsfb_cbxClicked;
            _uWPTextssubscribe_cbx.Clicked += OnUWPTextssubscribe_cbxClicked;
            _uwp_cbx.Clicked += Onuwp_cbxClicked;
            _canvasTextsfb_cbx.Clicked += OnCanvasTextsfb_cbxClicked;
            _canvasTextssubscribe_cbx.Clicked += OnCanvasTextssubscribe_cbxClicked;
            _canvas_cbx.Clicked += Oncanvas_cbxClicked;
            _termsLinkBtn.Clicked += OnTermsLinkBtnClicked;
            _privacyLinkBtn.Clicked += OnPrivacyLinkBtnClicked;
            _disagreeBtn.Clicked += OnDisagreeBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        /// <summary>
        /// Send the event default_close to the nodes state machine for node: Root
        /// </summary>
        public void Root_default_close_Sync(bool marshal = true)
        {
            // Every ..._Sync method follows this pattern. With marshal true, the default, the send
            // is logged and handed as a lambda, together with Game, to ContextMarshaller.Marshal.
            // With false, the event is sent at once on the calling thread and nothing is logged.
            // The event is a ParamEvent<string> carrying the name, here default_close.
            if (marshal)
            {
                Log.Info("Sending event Root default_close");

                // The lambda reads _root when it runs, not at the moment Marshal is called.
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default_close")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("default_close"));
            }
	    }
  
        /// <summary>
        /// Send the event lobby to the nodes state machine for node: Root
        /// </summary>
        public void Root_lobby_Sync(bool marshal = true)
        {
            // Uses the same state machine and path as default_close; only the event name lobby
            // differs.
            if (marshal)
            {
                Log.Info("Sending event Root lobby");

                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("lobby")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("lobby"));
            }
	    }
  
        /// <summary>
        /// Send the event default to the nodes state machine for node: Root
        /// </summary>
        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");

                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
	    }
  
        /// <summary>
        /// Send the event up_agreeAll to the nodes state machine for node: OkBtn
        /// </summary>
        public void OkBtn_up_agreeAll_Sync(bool marshal = true)
        {
            // Targets OkBtn's own state machine rather than the root's; up_agreeAll, dis and up
            // are the three names sent to it.
            if (marshal)
            {
                Log.Info("Sending event OkBtn up_agreeAll");

                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up_agreeAll")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up_agreeAll"));
            }
	    }
  
        /// <summary>
        /// Send the event dis to the nodes state machine for node: OkBtn
        /// </summary>
        public void OkBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn dis");

                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
	    }
  
        /// <summary>
        /// Send the event up to the nodes state machine for node: OkBtn
        /// </summary>
        public void OkBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn up");

                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
	    }
  
        /// <summary>
        /// Events
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // Each On...Clicked handler is protected virtual, so a subclass can override it. An
            // override that skips the base call stops the matching event from being raised.
            Log.Info("CloseBtnClicked");

            // The null check skips raising when nothing is subscribed, since invoking a null
            // delegate would throw NullReferenceException.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Checkbox handlers keep the same shape but invoke private Action fields instead of public
        /// events.
        /// </summary>
        protected virtual void OnAndroidTextsfb_cbxClicked()
        {
            Log.Info("AndroidTextsfb_cbxClicked");

            if (AndroidTextsfb_cbxClicked != null)
            {
                AndroidTextsfb_cbxClicked();
            }
        }
        
        protected virtual void OnAndroidTextssubscribe_cbxClicked()
        {
            Log.Info("AndroidTextssubscribe_cbxClicked");

            if (AndroidTextssubscribe_cbxClicked != null)
            {
                AndroidTextssubscribe_cbxClicked();
            }
        }
        
        protected virtual void Onandroid_cbxClicked()
        {
            Log.Info("android_cbxClicked");

            if (android_cbxClicked != null)
            {
                android_cbxClicked();
            }
        }
        
        protected virtual void OnIOSTextsfb_cbxClicked()
        {
            Log.Info("IOSTextsfb_cbxClicked");

            if (IOSTextsfb_cbxClicked != null)
            {
                IOSTextsfb_cbxClicked();
            }
        }
        
        protected virtual void OnIOSTextssubscribe_cbxClicked()
        {
            Log.Info("IOSTextssubscribe_cbxClicked");

            if (IOSTextssubscribe_cbxClicked != null)
            {
                IOSTextssubscribe_cbxClicked();
            }
        }
        
        protected virtual void Onios_cbxClicked()
        {
            Log.Info("ios_cbxClicked");

            if (ios_cbxClicked != null)
            {
                ios_cbxClicked();
            }
        }
        
        protected virtual void OnUWPTextsfb_cbxClicked()
        {
            Log.Info("UWPTextsfb_cbxClicked");

            if (UWPTextsfb_cbxClicked != null)
            {
                UWPTextsfb_cbxClicked();
            }
        }
        
        protected virtual void OnUWPTextssubscribe_cbxClicked()
        {
            Log.Info("UWPTextssubscribe_cbxClicked");

            if (UWPTextssubscribe_cbxClicked != null)
            {
                UWPTextssubscribe_cbxClicked();
            }
        }
        
        protected virtual void Onuwp_cbxClicked()
        {
            Log.Info("uwp_cbxClicked");

            if (uwp_cbxClicked != null)
            {
                uwp_cbxClicked();
            }
        }
        
        protected virtual void OnCanvasTextsfb_cbxClicked()
        {
            Log.Info("CanvasTextsfb_cbxClicked");

            if (CanvasTextsfb_cbxClicked != null)
            {
                CanvasTextsfb_cbxClicked();
            }
        }
        
        protected virtual void OnCanvasTextssubscribe_cbxClicked()
        {
            Log.Info("CanvasTextssubscribe_cbxClicked");

            if (CanvasTextssubscribe_cbxClicked != null)
            {
                CanvasTextssubscribe_cbxClicked();
            }
        }
        
        protected virtual void Oncanvas_cbxClicked()
        {
            Log.Info("canvas_cbxClicked");

            if (canvas_cbxClicked != null)
            {
                canvas_cbxClicked();
            }
        }
        
        /// <summary>
        /// The link buttons sit under FbText. Their clicks are only logged and forwarded; no
        /// navigation happens here.
        /// </summary>
        protected virtual void OnTermsLinkBtnClicked()
        {
            Log.Info("TermsLinkBtnClicked");

            if (TermsLinkBtnClicked != null)
            {
                TermsLinkBtnClicked();
            }
        }
        
        protected virtual void OnPrivacyLinkBtnClicked()
        {
            Log.Info("PrivacyLinkBtnClicked");

            if (PrivacyLinkBtnClicked != null)
            {
                PrivacyLinkBtnClicked();
            }
        }
        
        protected virtual void OnDisagreeBtnClicked()
        {
            Log.Info("DisagreeBtnClicked");

            if (DisagreeBtnClicked != null)
            {
                DisagreeBtnClicked();
            }
        }
        
        /// <summary>
        /// Only logs and raises OkBtnClicked. Any state change of the button comes from a caller
        /// using the OkBtn_..._Sync methods.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        
        /// <summary>
        /// Removes each handler that InitializeComponent attached, in the same order, before base
        /// disposal, so the prefab's nodes no longer hold delegates pointing at this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks let Dispose run without throwing for any field that was never
            // assigned.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_androidTextsfb_cbx != null)
            {
                _androidTextsfb_cbx.Clicked -= OnAndroidTextsfb_cbxClicked;
            }
            if (_androidTextssubscribe_cbx != null)
            {
                _androidTextssubscribe_cbx.Clicked -= OnAndroidTextssubscribe_cbxClicked;
            }
            if (_android_cbx != null)
            {
                _android_cbx.Clicked -= Onandroid_cbxClicked;
            }
            if (_iOSTextsfb_cbx != null)
            {
                _iOSTextsfb_cbx.Clicked -= OnIOSTextsfb_cbxClicked;
            }
            if (_iOSTextssubscribe_cbx != null)
            {
                _iOSTextssubscribe_cbx.Clicked -= OnIOSTextssubscribe_cbxClicked;
            }
            if (_ios_cbx != null)
            {
                _ios_cbx.Clicked -= Onios_cbxClicked;
            }
            if (_uWPTextsfb_cbx != null)
            {
                _uWPTextsfb_cbx.Clicked -= OnUWPTextsfb_cbxClicked;
            }
            if (_uWPTextssubscribe_cbx != null)
            {
                _uWPTextssubscribe_cbx.Clicked -= OnUWPTextssubscribe_cbxClicked;
            }
            if (_uwp_cbx != null)
            {
                _uwp_cbx.Clicked -= Onuwp_cbxClicked;
            }
            if (_canvasTextsfb_cbx != null)
            {
                _canvasTextsfb_cbx.Clicked -= OnCanvasTextsfb_cbxClicked;
            }
            if (_canvasTextssubscribe_cbx != null)
            {
                _canvasTextssubscribe_cbx.Clicked -= OnCanvasTextssubscribe_cbxClicked;
            }
            if (_canvas_cbx != null)
            {
                _canvas_cbx.Clicked -= Oncanvas_cbxClicked;
            }
            if (_termsLinkBtn != null)
            {
                _termsLinkBtn.Clicked -= OnTermsLinkBtnClicked;
            }
            if (_privacyLinkBtn != null)
            {
                _privacyLinkBtn.Clicked -= OnPrivacyLinkBtnClicked;
            }
            if (_disagreeBtn != null)
            {
                _disagreeBtn.Clicked -= OnDisagreeBtnClicked;
            }
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }
            
         
            // Runs last, so every click handler is detached before Node's own disposal proceeds.
            base.Dispose(disposing);
        }
    }
}
