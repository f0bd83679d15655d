/*
 * Wraps a scene root node as a view that drives a "Modes" child through its state machine. The
 * constructor copies the root's bounds, adopts the root as a child, and then looks up Modes,
 * throwing ViewVerificationException if it is missing. Each event has four members: two private
 * raisers that send the same ParamEvent<String> to Modes.StateMachine, a public method that hands
 * a raiser to ContextMarshaller.MarshalAsync, and a _Sync method that uses
 * ContextMarshaller.Marshal or, with marshal false, sends the event directly.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsSystemPopupswelcomePackageTooltipViewBase : Node
    {
    
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsSystemPopupswelcomePackageTooltipViewBase));
    
        protected Node _root;
        protected Node _modes;
    
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
    
        /// <summary>
        /// InitializeComponent runs after AddChild, so a missing Modes throws after the root has
        /// already been attached as a child.
        /// </summary>
        public PopupsSystemPopupswelcomePackageTooltipViewBase(Node root): base(root.Game, root.ContentManager)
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
    
    
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }
    
    
        private void RaiseModesShow() => _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
        private void RaiseModesShowSync() => _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
        public void Modes_show()    
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, RaiseModesShow);
        }
    
        /// <summary>
        /// With marshal true this logs and goes through ContextMarshaller.Marshal. With false it
        /// neither logs nor marshals, and the event is sent at once on the calling thread.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, RaiseModesShowSync);
            }
            else
            {
                RaiseModesShowSync();
            }
        }
        private void RaiseModesEmpty() => _modes.StateMachine.SendEvent(new ParamEvent<String>("empty"));
        private void RaiseModesEmptySync() => _modes.StateMachine.SendEvent(new ParamEvent<String>("empty"));
        public void Modes_empty()    
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, RaiseModesEmpty);
        }
    
        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, RaiseModesEmptySync);
            }
            else
            {
                RaiseModesEmptySync();
            }
        }
    
    
    }
}
