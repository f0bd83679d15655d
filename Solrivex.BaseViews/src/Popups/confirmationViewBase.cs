/*
 * Wraps a confirmation scene with two sets of yes and no buttons, v1 and v2, all under a node
 * named "page". InitializeComponent finds page first, then the four buttons beneath it, throwing
 * ViewVerificationException for any that is missing. Each button's clicks go through a protected
 * virtual handler that logs and raises a matching public event. page_v2_Sync sends the "v2" event
 * to page's state machine, and Dispose detaches all four handlers.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews.Popups
{

    public class confirmationViewBase : Node
    {
        
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("confirmationViewBase");
        #endregion
        
        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;
		
        /// <summary>
        /// _page node - cached value.
        /// </summary>
        protected Node _page;
		
        /// <summary>
        /// _no_v2 node - cached value.
        /// </summary>
        protected ButtonNode _no_v2;
		
        /// <summary>
        /// _yes_v1 node - cached value.
        /// </summary>
        protected ButtonNode _yes_v1;
		
        /// <summary>
        /// _yes_v2 node - cached value.
        /// </summary>
        protected ButtonNode _yes_v2;
		
        /// <summary>
        /// _no_v1 node - cached value.
        /// </summary>
        protected ButtonNode _no_v1;
		
        /// <summary>
        /// Occurs when no_v2 clicked.
        /// </summary>
        public event Action no_v2Clicked;
        /// <summary>
        /// Occurs when yes_v1 clicked.
        /// </summary>
        public event Action yes_v1Clicked;
        /// <summary>
        /// Occurs when yes_v2 clicked.
        /// </summary>
        public event Action yes_v2Clicked;
        /// <summary>
        /// Occurs when no_v1 clicked.
        /// </summary>
        public event Action no_v1Clicked;
		
        public confirmationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // Copying root's bounds makes this wrapper cover the same rectangle as the scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Called once root is a child; a missing node throws out of the constructor.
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
        /// _page must be found before the buttons, because all four are searched for starting from
        /// it rather than from _root. Handlers are attached only after all five lookups pass.
        /// </summary>
        private void InitializeComponent(Node root) {

            _root = root;
			
            _page = _root.BfSearch<Node>("page");
            if(_page == null) throw new ViewVerificationException("Can not find field _page");
			
            _no_v2 = _page.BfSearch<ButtonNode>("no_v2");
            if(_no_v2 == null) throw new ViewVerificationException("Can not find field _no_v2");
			
            _yes_v1 = _page.BfSearch<ButtonNode>("yes_v1");
            if(_yes_v1 == null) throw new ViewVerificationException("Can not find field _yes_v1");
			
            _yes_v2 = _page.BfSearch<ButtonNode>("yes_v2");
            if(_yes_v2 == null) throw new ViewVerificationException("Can not find field _yes_v2");
			
            _no_v1 = _page.BfSearch<ButtonNode>("no_v1");
            if(_no_v1 == null) throw new ViewVerificationException("Can not find field _no_v1");
			
          _no_v2.Clicked += Onno_v2Clicked;
          _yes_v1.Clicked += Onyes_v1Clicked;
          _yes_v2.Clicked += Onyes_v2Clicked;
          _no_v1.Clicked += Onno_v1Clicked;
			
        }
		
		/// <summary>
		/// With marshal true, the default, the send is logged and handed to
		/// ContextMarshaller.Marshal with this.Game; with false it goes straight to the state
		/// machine on the calling thread, without a log entry.
		/// </summary>
		public void page_v2_Sync(bool marshal = true)
        {
          if (marshal)
          {
            Log.Info("Sending event page v2");
            ContextMarshaller.Marshal(this.Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("v2")));
          }
          else
          {
            _page.StateMachine.SendEvent(new ParamEvent<string>("v2"));
          }
        }
		
		
        /// <summary>
        /// Protected virtual so a subclass can change the forwarding; the null check avoids
        /// NullReferenceException when no one has subscribed.
        /// </summary>
        protected virtual void Onno_v2Clicked()
        {
          Log.Info("no_v2Clicked");
          if (no_v2Clicked != null)
          {
            no_v2Clicked();
          }
        }
		
        /// <summary>
        /// Same pattern as Onno_v2Clicked, raising yes_v1Clicked.
        /// </summary>
        protected virtual void Onyes_v1Clicked()
        {
          Log.Info("yes_v1Clicked");
          if (yes_v1Clicked != null)
          {
            yes_v1Clicked();
          }
        }
		
        /// <summary>
        /// Same pattern, raising yes_v2Clicked only when it has subscribers.
        /// </summary>
        protected virtual void Onyes_v2Clicked()
        {
          Log.Info("yes_v2Clicked");
          if (yes_v2Clicked != null)
          {
            yes_v2Clicked();
          }
        }
		
        /// <summary>
        /// Same pattern, raising no_v1Clicked.
        /// </summary>
        protected virtual void Onno_v1Clicked()
        {
          Log.Info("no_v1Clicked");
          if (no_v1Clicked != null)
          {
            no_v1Clicked();
          }
        }
		

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each detach is guarded, so Dispose does not throw for a button field that was never
            // set.
            if (_no_v2 != null) _no_v2.Clicked -= Onno_v2Clicked;
            if (_yes_v1 != null) _yes_v1.Clicked -= Onyes_v1Clicked;
            if (_yes_v2 != null) _yes_v2.Clicked -= Onyes_v2Clicked;
            if (_no_v1 != null) _no_v1.Clicked -= Onno_v1Clicked;
            base.Dispose(disposing);
        }

    }
    
}
