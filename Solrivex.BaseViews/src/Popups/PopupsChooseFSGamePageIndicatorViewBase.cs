/*
 * Wraps a scene root that holds a single named button, IndicatorBtn, and relays that button's
 * Clicked event through IndicatorBtnClicked; construction fails with ViewVerificationException
 * when the button is absent. Two method pairs send the string events "dis" and "up" to the
 * button's state machine, either through ContextMarshaller or, for the _Sync forms called with
 * marshal false, directly on the caller's thread.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsChooseFSGamePageIndicatorViewBase : Node
    {
        protected Node _root;
        public Node SceneRoot => _root;

        protected ButtonNode _indicatorBtn;

        public ButtonNode IndicatorBtn => _indicatorBtn;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsChooseFSGamePageIndicatorViewBase));

        public event Action IndicatorBtnClicked;

        /// <summary>
        /// root must not be null; the wrapper copies root's bounds, adopts root as a child, and
        /// only then looks up and wires the button.
        /// </summary>
        public PopupsChooseFSGamePageIndicatorViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The Clicked handler is attached only after the lookup succeeds, so a missing button
        /// leaves nothing subscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
			
            _indicatorBtn = _root.BfSearch<ButtonNode>("IndicatorBtn");
			
			
            if (_indicatorBtn == null) 
                throw new ViewVerificationException("Can not find field _indicatorBtn");
			
			
            _indicatorBtn.Clicked += OnIndicatorBtnClicked;
			
			}
		
		/// <summary>
		/// Unlike the popup's buttons, this one has no hide or click sound events here, only dis
		/// and up.
		/// </summary>
		public void IndicatorBtn_dis()
        {
            Log.Info("Sending event IndicatorBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void IndicatorBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event IndicatorBtn dis");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void IndicatorBtn_up()
        {
            Log.Info("Sending event IndicatorBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void IndicatorBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event IndicatorBtn up");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
		
				/// <summary>
				/// Raises nothing when IndicatorBtnClicked has no handlers.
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
        /// Detaches the relay before base disposal; the null check covers a field that was never
        /// set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_indicatorBtn != null) _indicatorBtn.Clicked -= OnIndicatorBtnClicked;
			
			base.Dispose(disposing);
        }
    }
}
