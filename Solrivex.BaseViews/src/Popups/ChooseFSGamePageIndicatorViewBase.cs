namespace Solrivex.BaseViews.Popups
{
    using System;
    using Solrivex.Common.View;
    using Pulse.Scene;

    /// <summary>
    /// Page indicator view; it requires a button named "IndicatorBtn" somewhere under the root,
    /// found by breadth-first search, or construction throws.
    /// </summary>
    public class ChooseFSGamePageIndicatorViewBase : Node
    {
       
        private readonly static global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChooseFSGamePageIndicatorViewBase");

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseFSGamePageIndicatorViewBase" /> class.
        /// </summary>
        /// <param name="root">The root scene node.</param>
        public ChooseFSGamePageIndicatorViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // The button is subscribed only after the lookup succeeds, so a failed lookup leaves
            // no handler attached.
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
            _indicatorBtn = _root.BfSearch<ButtonNode>("IndicatorBtn");
            if (_indicatorBtn == null)    
                throw new ViewVerificationException("Can not find field _indicatorBtn");
            
            this._indicatorBtn.Clicked += OnIndicatorBtnClicked;
        }

        #region Component events

        /// <summary>
        /// Invokes on IndicatorBtnClicked action.
        /// </summary>
        public event Action IndicatorBtnClicked;

        /// <summary>
        /// Raises the <see cref="E:IndicatorBtnClicked" /> event.
        /// </summary>
        protected virtual void OnIndicatorBtnClicked()
        {    
            Log.Info("IndicatorBtnClicked"); 
            // With no subscriber the click is only logged.
            if (IndicatorBtnClicked != null) 
            {        
                IndicatorBtnClicked();    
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
            // Null when the lookup failed; the check keeps Dispose from throwing in that case.
            if (_indicatorBtn != null)
            {
                this._indicatorBtn.Clicked -= OnIndicatorBtnClicked;
            }

            // Unsubscribing before base disposal stops late clicks from raising
            // IndicatorBtnClicked.
            base.Dispose(disposing);
        }

        /// <summary>Field  root </summary>
        protected Node _root;

        /// <summary>Field IndicatorBtn </summary>
        protected ButtonNode _indicatorBtn;
    }
}
