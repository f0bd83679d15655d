/*
 * Wraps a loaded scene node as a view around one button named IndicatorBtn. The constructor copies
 * the root's bounds, adds the root as a child, finds the button and subscribes to its Clicked
 * event, so each click is logged and re-raised as IndicatorBtnClicked. The dis and up methods send
 * those string events to the button's state machine, and Dispose removes the Clicked subscription
 * before the base class disposes.
 */
using System;
using System.Diagnostics;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushPageIndicatorViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _indicatorBtn;

        public Node SceneRoot { get { return _root; } }
        public ButtonNode IndicatorBtn { get { return _indicatorBtn; } }

        public event Action IndicatorBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushPageIndicatorViewBase");
        public RubyRushPageIndicatorViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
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
        /// Dispose later removes the subscription made here; a missing IndicatorBtn throws
        /// ViewVerificationException before any handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _indicatorBtn = _root.BfSearch<ButtonNode>(@"IndicatorBtn");
            if (_indicatorBtn == null) throw new ViewVerificationException(@"Can not find field _indicatorBtn");
            _indicatorBtn.Clicked += OnIndicatorBtnClicked;
        }
        public void IndicatorBtn_dis()
        {
            Log.Info("Sending event IndicatorBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis")));
        }
        /// <summary>
        /// Uses Marshal instead of MarshalAsync; with marshal false, the dis event is sent on the
        /// calling thread and no log line is written.
        /// </summary>
        public void IndicatorBtn_dis_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event IndicatorBtn dis");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis")));
            }
            else 
            {
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>(@"dis"));
            }
        }
        public void IndicatorBtn_up()
        {
            Log.Info("Sending event IndicatorBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
        }
        public void IndicatorBtn_up_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event IndicatorBtn up");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
            }
            else 
            {
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up"));
            }
        }
        
        /// <summary>
        /// Protected virtual so subclasses can react to clicks; an override that skips the base
        /// call stops IndicatorBtnClicked from being raised. With no subscribers, a click is only
        /// logged.
        /// </summary>
        protected virtual void OnIndicatorBtnClicked()
        { 
            Log.Info("IndicatorBtnClicked");
            if (IndicatorBtnClicked != null)
            {
                IndicatorBtnClicked();
            }
        }
        /// <summary>
        /// Unhooking Clicked drops the button's delegate reference to this view; the null check
        /// lets Dispose proceed even when the field is unset.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_indicatorBtn != null) _indicatorBtn.Clicked -= OnIndicatorBtnClicked;
            base.Dispose(disposing);
        }
    }
}
