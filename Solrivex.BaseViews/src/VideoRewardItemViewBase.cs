/*
 * Wraps a prebuilt node tree that holds a close button and a watch button. The constructor copies
 * the root's bounds, adds the root as a child and caches both buttons by name. Clicks are logged
 * and raised again as CloseBtnClicked and WatchButtonClicked. CloseBtn_hide sends a "hide" event
 * to the close button's state machine through ContextMarshaller.MarshalAsync, and Dispose detaches
 * both click handlers.
 */
namespace Solrivex.BaseViews
{
    using System;

    using MetroLog;

    using Pulse;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Events;
    using Pulse.Graphics;
    using Pulse.Input;
    using Pulse.Scene;

    using Solrivex.Common;
    using Solrivex.Common.View;


    
    
    
    public class VideoRewardItemViewBase : Node
    {
        
        protected Node _root;
        
        protected ButtonNode _closeBtn;
        
        protected ButtonNode _watchButton;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VideoRewardItemViewBase");
        public event Action CloseBtnClicked;
        public event Action WatchButtonClicked;
        
        
        public VideoRewardItemViewBase(Node root) : 
                base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
          this.AddChild(root);
          this.InitializeComponent(root);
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
        /// Both lookups are verified before either Clicked handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            //cachin' the named nodes into the fields
            this._root = root;
            this._closeBtn = this._root.BfSearch<ButtonNode>("CloseBtn");
            if (this._closeBtn == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn"), Log, "Can not find field _closeBtn");
            this._watchButton = this._root.BfSearch<ButtonNode>("WatchButton");
            if (this._watchButton == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _watchButton"), Log, "Can not find field _watchButton");
            this._closeBtn.Clicked += this.OnCloseBtnClicked;
            this._watchButton.Clicked += this.OnWatchButtonClicked;
        }
        
        public void CloseBtn_hide()
        {
          Log.Info("Sending event CloseBtn hide");
          // The state-machine call runs inside the delegate passed to MarshalAsync with this.Game,
          // not directly in this method.
          ContextMarshaller.MarshalAsync(this.Game, () =>
          {
            this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
          });
        }
        
        /// <summary>
        /// Raises CloseBtnClicked only when a subscriber exists; an override without a base call
        /// drops it.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (this.CloseBtnClicked != null) this.CloseBtnClicked();
        }

        protected virtual void OnWatchButtonClicked()
        {
            Log.Info("WatchButtonClicked");
            if (this.WatchButtonClicked != null) this.WatchButtonClicked();
        }

        /// <summary>
        /// The null checks let disposal proceed when a button field was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (this._closeBtn != null) this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            if (this._watchButton != null) this._watchButton.Clicked -= this.OnWatchButtonClicked;
            base.Dispose(disposing);
        }
    }
}
