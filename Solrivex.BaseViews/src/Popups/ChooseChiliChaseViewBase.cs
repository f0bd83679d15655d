namespace Solrivex.BaseViews.Popups
{
    using System;
    using Solrivex.Common.View;
    using Pulse.Scene;

    /// <summary>
    /// View over a loaded popup scene tree; the constructor throws ViewVerificationException if any
    /// named node is missing, so every field below is non-null once construction succeeds.
    /// </summary>
    public class ChooseChiliChaseViewBase : Node
    {
       
        /// <summary>
        /// One logger shared by all instances, named after the class.
        /// </summary>
        private readonly static global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChooseChiliChaseViewBase");

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseChiliChaseViewBase" /> class.
        /// </summary>
        /// <param name="root">The root scene node.</param>
        public ChooseChiliChaseViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            // The loaded root becomes a child of this view, so it is drawn and updated with it;
            // the bounding rect is copied first so the view matches the scene's size.
            this.AddChild(root);
            // Lookup runs after AddChild; the searches start from the root passed in, not from
            // this node.
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Deinitializes this instance.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        /// <param name="root">The root.</param>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _chiliChaseStates = _root.BfSearch<Node>("ChiliChaseStates");
            if (_chiliChaseStates == null)    
                throw new ViewVerificationException("Can not find field _chiliChaseStates");
            

            _infoToolTip = _chiliChaseStates.BfSearch<Node>("infoToolTip");
            if (_infoToolTip == null)    
                throw new ViewVerificationException("Can not find field _infoToolTip");
            

            _toolTipOkBtn = _infoToolTip.BfSearch<ButtonNode>("ToolTipOkBtn");
            if (_toolTipOkBtn == null)    
                throw new ViewVerificationException("Can not find field _toolTipOkBtn");
            

            _fakeCloseBtn = _chiliChaseStates.BfSearch<ButtonNode>("fakeCloseBtn");
            if (_fakeCloseBtn == null)    
                throw new ViewVerificationException("Can not find field _fakeCloseBtn");
            

            _closeBtn = _chiliChaseStates.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)    
                throw new ViewVerificationException("Can not find field _closeBtn");
            

            _hotWinTxt = _chiliChaseStates.BfSearch<BitmapTextNode>("HotWinTxt");
            if (_hotWinTxt == null)    
                throw new ViewVerificationException("Can not find field _hotWinTxt");
            

            _mediumWinTxt = _chiliChaseStates.BfSearch<BitmapTextNode>("MediumWinTxt");
            if (_mediumWinTxt == null)    
                throw new ViewVerificationException("Can not find field _mediumWinTxt");
            

            _mildWinTxt = _chiliChaseStates.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_mildWinTxt == null)    
                throw new ViewVerificationException("Can not find field _mildWinTxt");
            

            _chooseBtnMedium = _chiliChaseStates.BfSearch<ButtonNode>("ChooseBtnMedium");
            if (_chooseBtnMedium == null)    
                throw new ViewVerificationException("Can not find field _chooseBtnMedium");
            

            _chooseBtnMild = _chiliChaseStates.BfSearch<ButtonNode>("ChooseBtnMild");
            if (_chooseBtnMild == null)    
                throw new ViewVerificationException("Can not find field _chooseBtnMild");
            

            _chooseBtnHot = _chiliChaseStates.BfSearch<ButtonNode>("ChooseBtnHot");
            if (_chooseBtnHot == null)    
                throw new ViewVerificationException("Can not find field _chooseBtnHot");
            
            this._toolTipOkBtn.Clicked += OnToolTipOkBtnClicked;
            this._fakeCloseBtn.Clicked += OnfakeCloseBtnClicked;
            this._closeBtn.Clicked += OnCloseBtnClicked;
            this._chooseBtnMedium.Clicked += OnChooseBtnMediumClicked;
            this._chooseBtnMild.Clicked += OnChooseBtnMildClicked;
            this._chooseBtnHot.Clicked += OnChooseBtnHotClicked;
        }

        #region Properties



        /// <summary>
        /// Gets the hot win text.
        /// </summary>
        /// <value>
        /// The hot win text.
        /// </value>
        public BitmapTextNode HotWinTxt
        {
            get { return _hotWinTxt; }
        }

        /// <summary>
        /// Gets the medium win text.
        /// </summary>
        /// <value>
        /// The medium win text.
        /// </value>
        public BitmapTextNode MediumWinTxt
        {
            get { return _mediumWinTxt; }
        }

        /// <summary>
        /// Gets the mild win text.
        /// </summary>
        /// <value>
        /// The mild win text.
        /// </value>
        public BitmapTextNode MildWinTxt
        {
            get { return _mildWinTxt; }
        }
        #endregion

        #region Component events

        /// <summary>
        /// Invokes on ToolTipOkBtnClicked action.
        /// </summary>
        private Action ToolTipOkBtnClicked;

        /// <summary>
        /// Invokes on fakeCloseBtnClicked action.
        /// </summary>
        public event Action fakeCloseBtnClicked;

        /// <summary>
        /// Invokes on CloseBtnClicked action.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// Invokes on ChooseBtnMediumClicked action.
        /// </summary>
        public event Action ChooseBtnMediumClicked;

        /// <summary>
        /// Invokes on ChooseBtnMildClicked action.
        /// </summary>
        public event Action ChooseBtnMildClicked;

        /// <summary>
        /// Invokes on ChooseBtnHotClicked action.
        /// </summary>
        public event Action ChooseBtnHotClicked;

        /// <summary>
        /// Raises the <see cref="E:ToolTipOkBtnClicked" /> event.
        /// </summary>
        protected virtual void OnToolTipOkBtnClicked()
        {    
            Log.Info("ToolTipOkBtnClicked"); 
            // ToolTipOkBtnClicked is a private delegate, not an event, and nothing in this class
            // assigns it, so outside code cannot subscribe and only the log line runs here.
            if (ToolTipOkBtnClicked != null) 
            {        
                ToolTipOkBtnClicked();    
            } 
        } 
        /// <summary>
        /// Raises the <see cref="E:fakeCloseBtnClicked" /> event.
        /// </summary>
        protected virtual void OnfakeCloseBtnClicked()
        {    
            Log.Info("fakeCloseBtnClicked"); 
            if (fakeCloseBtnClicked != null) 
            {        
                // Handlers are optional; with no subscriber the click is only logged.
                fakeCloseBtnClicked();    
            } 
        } 
        /// <summary>
        /// Raises the <see cref="E:CloseBtnClicked" /> event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {    
            Log.Info("CloseBtnClicked"); 
            if (CloseBtnClicked != null) 
            {        
                CloseBtnClicked();    
            } 
        } 
        /// <summary>
        /// Raises the <see cref="E:ChooseBtnMediumClicked" /> event.
        /// </summary>
        protected virtual void OnChooseBtnMediumClicked()
        {    
            Log.Info("ChooseBtnMediumClicked"); 
            if (ChooseBtnMediumClicked != null) 
            {        
                ChooseBtnMediumClicked();    
            } 
        } 
        /// <summary>
        /// Raises the <see cref="E:ChooseBtnMildClicked" /> event.
        /// </summary>
        protected virtual void OnChooseBtnMildClicked()
        {    
            Log.Info("ChooseBtnMildClicked"); 
            if (ChooseBtnMildClicked != null) 
            {        
                ChooseBtnMildClicked();    
            } 
        } 
        /// <summary>
        /// Raises the <see cref="E:ChooseBtnHotClicked" /> event.
        /// </summary>
        protected virtual void OnChooseBtnHotClicked()
        {    
            Log.Info("ChooseBtnHotClicked"); 
            if (ChooseBtnHotClicked != null) 
            {        
                ChooseBtnHotClicked();    
            } 
        } 

        #endregion

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each null check lets Dispose run on an instance whose construction threw partway,
            // after only some buttons were found and wired.
            if (_toolTipOkBtn != null)
            {
                this._toolTipOkBtn.Clicked -= OnToolTipOkBtnClicked;
            }

            if (_fakeCloseBtn != null)
            {
                this._fakeCloseBtn.Clicked -= OnfakeCloseBtnClicked;
            }

            if (_closeBtn != null)
            {
                this._closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_chooseBtnMedium != null)
            {
                this._chooseBtnMedium.Clicked -= OnChooseBtnMediumClicked;
            }

            if (_chooseBtnMild != null)
            {
                this._chooseBtnMild.Clicked -= OnChooseBtnMildClicked;
            }

            if (_chooseBtnHot != null)
            {
                this._chooseBtnHot.Clicked -= OnChooseBtnHotClicked;
            }

            // Handlers are detached before base disposal so no click can reach this view once it
            // is torn down.
            base.Dispose(disposing);
        }

        /// <summary>Field  root </summary>
        protected Node _root;

        /// <summary>Field ChiliChaseStates </summary>
        protected Node _chiliChaseStates;

        /// <summary>Field infoToolTip </summary>
        protected Node _infoToolTip;

        /// <summary>Field ToolTipOkBtn </summary>
        protected ButtonNode _toolTipOkBtn;

        /// <summary>Field fakeCloseBtn </summary>
        protected ButtonNode _fakeCloseBtn;

        /// <summary>Field CloseBtn </summary>
        protected ButtonNode _closeBtn;

        /// <summary>Field HotWinTxt </summary>
        protected BitmapTextNode _hotWinTxt;

        /// <summary>Field MediumWinTxt </summary>
        protected BitmapTextNode _mediumWinTxt;

        /// <summary>Field MildWinTxt </summary>
        protected BitmapTextNode _mildWinTxt;

        /// <summary>Field ChooseBtnMedium </summary>
        protected ButtonNode _chooseBtnMedium;

        /// <summary>Field ChooseBtnMild </summary>
        protected ButtonNode _chooseBtnMild;

        /// <summary>Field ChooseBtnHot </summary>
        protected ButtonNode _chooseBtnHot;
    }
}
