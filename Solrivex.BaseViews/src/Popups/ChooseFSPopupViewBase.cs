namespace Solrivex.BaseViews.Popups
{
    using System;
    using Solrivex.Common.View;
    using Pulse.Scene;

    /// <summary>
    /// Free-spins choice popup; all six named nodes must exist under the root or construction
    /// throws, and only the three buttons get click handlers.
    /// </summary>
    public class ChooseFSPopupViewBase : Node
    {
       
        private readonly static global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChooseFSPopupViewBase");

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseFSPopupViewBase" /> class.
        /// </summary>
        /// <param name="root">The root scene node.</param>
        public ChooseFSPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Lookups search the whole root breadth-first, so if a name appears more than once the
            // shallowest match is taken.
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

            _pageIndicatorPlace = _root.BfSearch<Node>("PageIndicatorPlace");
            if (_pageIndicatorPlace == null)    
                throw new ViewVerificationException("Can not find field _pageIndicatorPlace");
            

            _scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
            if (_scrollingRightBtn == null)    
                throw new ViewVerificationException("Can not find field _scrollingRightBtn");
            

            _scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
            if (_scrollingLeftBtn == null)    
                throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
            

            _spinsText = _root.BfSearch<MultilineBitmapTextNode>("SpinsText");
            if (_spinsText == null)    
                throw new ViewVerificationException("Can not find field _spinsText");
            

            _iconsHolder = _root.BfSearch<Node>("IconsHolder");
            if (_iconsHolder == null)    
                throw new ViewVerificationException("Can not find field _iconsHolder");
            

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)    
                throw new ViewVerificationException("Can not find field _closeBtn");
            
            this._scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
            this._scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
            this._closeBtn.Clicked += OnCloseBtnClicked;
        }

        #region Component events

        /// <summary>
        /// Invokes on ScrollingRightBtnClicked action.
        /// </summary>
        private Action ScrollingRightBtnClicked;

        /// <summary>
        /// Invokes on ScrollingLeftBtnClicked action.
        /// </summary>
        private Action ScrollingLeftBtnClicked;

        /// <summary>
        /// Invokes on CloseBtnClicked action.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// Raises the <see cref="E:ScrollingRightBtnClicked" /> event.
        /// </summary>
        protected virtual void OnScrollingRightBtnClicked()
        {    
            Log.Info("ScrollingRightBtnClicked"); 
            // ScrollingRightBtnClicked is a private delegate with no assignment in this class, so
            // a right-scroll click only reaches the log unless a derived override handles it.
            if (ScrollingRightBtnClicked != null) 
            {        
                ScrollingRightBtnClicked();    
            } 
        } 
        /// <summary>
        /// Raises the <see cref="E:ScrollingLeftBtnClicked" /> event.
        /// </summary>
        protected virtual void OnScrollingLeftBtnClicked()
        {    
            Log.Info("ScrollingLeftBtnClicked"); 
            // ScrollingLeftBtnClicked is likewise a private delegate that nothing in this class
            // sets; overriding this method is the only way to react.
            if (ScrollingLeftBtnClicked != null) 
            {        
                ScrollingLeftBtnClicked();    
            } 
        } 
        /// <summary>
        /// Raises the <see cref="E:CloseBtnClicked" /> event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {    
            Log.Info("CloseBtnClicked"); 
            // CloseBtnClicked is the only public event here; with no subscriber the click is just
            // logged.
            if (CloseBtnClicked != null) 
            {        
                CloseBtnClicked();    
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
            // The null checks cover a constructor that threw before every button was found.
            if (_scrollingRightBtn != null)
            {
                this._scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
            }

            if (_scrollingLeftBtn != null)
            {
                this._scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
            }

            if (_closeBtn != null)
            {
                this._closeBtn.Clicked -= OnCloseBtnClicked;
            }

            // Handlers are removed before base disposal so disposed views stop receiving clicks.
            base.Dispose(disposing);
        }

        /// <summary>Field  root </summary>
        protected Node _root;

        /// <summary>Field PageIndicatorPlace </summary>
        protected Node _pageIndicatorPlace;

        /// <summary>Field ScrollingRightBtn </summary>
        protected ButtonNode _scrollingRightBtn;

        /// <summary>Field ScrollingLeftBtn </summary>
        protected ButtonNode _scrollingLeftBtn;

        /// <summary>Field SpinsText </summary>
        protected MultilineBitmapTextNode _spinsText;

        /// <summary>Field IconsHolder </summary>
        protected Node _iconsHolder;

        /// <summary>Field CloseBtn </summary>
        protected ButtonNode _closeBtn;
    }
}
