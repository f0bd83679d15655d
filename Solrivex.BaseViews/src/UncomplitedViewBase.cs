/*
 * Wraps a prebuilt node tree as a view. The constructor copies the root's bounds, adds the root as
 * a child and caches four named descendants into protected fields. Each public method named after
 * a node and an event string sends that string to the node's state machine through
 * ContextMarshaller.MarshalAsync, so callers never touch the state machine directly. A click on
 * the start button is logged and passed on to the StartBtnClicked delegate, and Dispose detaches
 * that handler.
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


    
    
    
    public class UncomplitedViewBase : Node
    {
        
        /// <summary>
        /// Root of the wrapped tree; every named lookup searches beneath it.
        /// </summary>
        protected Node _root;
        
        protected Node _label;
        
        protected Node _gameIconHolder;
        
        protected Node _title;
        
        protected ButtonNode _startBtn;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("UncomplitedViewBase");
        /// <summary>
        /// OnStartBtnClicked calls this delegate only when it is non-null.
        /// </summary>
        private Action StartBtnClicked;
        
        
        public UncomplitedViewBase(Node root) : 
                base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Bounds are copied first so this wrapper covers the same area as the tree it wraps.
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
        /// Each BfSearch result is checked right after the lookup, and a missing node is reported
        /// by its field name through ViewVerifierHelper.ThrowAndLog. The Clicked handler is
        /// attached only after all four lookups and checks.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            //cachin' the named nodes into the fields
            this._root = root;
            this._label = this._root.BfSearch<Node>("Label");
            if (this._label == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _label"), Log, "Can not find field _label");
            this._gameIconHolder = this._root.BfSearch<Node>("GameIconHolder");
            if (this._gameIconHolder == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _gameIconHolder"), Log, "Can not find field _gameIconHolder");
            this._title = this._root.BfSearch<Node>("Title");
            if (this._title == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _title"), Log, "Can not find field _title");
            this._startBtn = this._root.BfSearch<ButtonNode>("StartBtn");
            if (this._startBtn == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _startBtn"), Log, "Can not find field _startBtn");
            this._startBtn.Clicked += this.OnStartBtnClicked;
        }
        
        public void Label_bg()
        {
          Log.Info("Sending event Label bg");
          // The event is not sent here. It is sent inside a delegate handed to MarshalAsync along
          // with this.Game, and every sender below follows the same pattern.
          ContextMarshaller.MarshalAsync(this.Game, () =>
          {
            this._label.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg"));
          });
        }
        
        public void Label_fs()
        {
          Log.Info("Sending event Label fs");
          ContextMarshaller.MarshalAsync(this.Game, () =>
          {
            this._label.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fs"));
          });
        }
        
        public void Title_bg()
        {
          Log.Info("Sending event Title bg");
          ContextMarshaller.MarshalAsync(this.Game, () =>
          {
            this._title.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg"));
          });
        }
        
        public void Title_fs()
        {
          Log.Info("Sending event Title fs");
          ContextMarshaller.MarshalAsync(this.Game, () =>
          {
            this._title.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fs"));
          });
        }
        
        public void StartBtn_upBG()
        {
          Log.Info("Sending event StartBtn upBG");
          ContextMarshaller.MarshalAsync(this.Game, () =>
          {
            this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upBG"));
          });
        }
        
        public void StartBtn_upFS()
        {
          Log.Info("Sending event StartBtn upFS");
          ContextMarshaller.MarshalAsync(this.Game, () =>
          {
            this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upFS"));
          });
        }
        
        /// <summary>
        /// Subclasses may override this; an override that skips the base call also skips the log
        /// line and the delegate call.
        /// </summary>
        protected virtual void OnStartBtnClicked()
        {
            Log.Info("StartBtnClicked");
            if (this.StartBtnClicked != null) this.StartBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check lets Dispose run even when _startBtn was never assigned.
            // Unsubscribing keeps the button from calling back into a disposed view.
            if (this._startBtn != null) this._startBtn.Clicked -= this.OnStartBtnClicked;
            base.Dispose(disposing);
        }
    }
}
