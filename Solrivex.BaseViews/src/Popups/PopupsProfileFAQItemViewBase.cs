/*
 * Wraps one expandable question-and-answer item from a popup scene. The constructor finds a
 * CheckBoxNode named OpenBtn and a QuestionStates node under the root, then the answer and
 * question text nodes inside QuestionStates. OpenBtn's Clicked is relayed to a public event, while
 * opening and closing are shown by sending opened or closed to QuestionStates' StateMachine,
 * through ContextMarshaller with the Game or, in the Sync variants, optionally on the calling
 * thread. Clicking does not send these itself; callers do.
 */
using System;

using Pulse;
using Pulse.Events;

using MetroLog;
using Solrivex;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileFAQItemViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileFAQItemViewBase");
    
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// OpenBtn is a checkbox, but only its Clicked event is used here.
        /// </summary>
        protected Pulse.Scene.CheckBoxNode _openBtn;
        protected Pulse.Scene.Node _questionStates;
        protected Pulse.Scene.MultilineBitmapTextNode _answerText;
        protected Pulse.Scene.BitmapTextNode _questionText;

        public Pulse.Scene.Node SceneRoot => _root;
    
        public Pulse.Scene.CheckBoxNode OpenBtn => _openBtn;
        public Pulse.Scene.Node QuestionStates => _questionStates;
        public Pulse.Scene.MultilineBitmapTextNode AnswerText => _answerText;
        public Pulse.Scene.BitmapTextNode QuestionText => _questionText;
    
        public event Action OpenBtnClicked;
    
        public PopupsProfileFAQItemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// AnswerText and QuestionText are searched under _questionStates rather than the root, so
        /// both must sit inside QuestionStates, and that node must be found first.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _openBtn = _root.BfSearch<Pulse.Scene.CheckBoxNode>("OpenBtn");
            if (_openBtn == null)
                throw new ViewVerificationException("Can not find field _openBtn");
    
            _questionStates = _root.BfSearch<Pulse.Scene.Node>("QuestionStates");
            if (_questionStates == null)
                throw new ViewVerificationException("Can not find field _questionStates");
    
            _answerText = _questionStates.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("AnswerText");
            if (_answerText == null)
                throw new ViewVerificationException("Can not find field _answerText");
    
            _questionText = _questionStates.BfSearch<Pulse.Scene.BitmapTextNode>("QuestionText");
            if (_questionText == null)
                throw new ViewVerificationException("Can not find field _questionText");
    
            _openBtn.Clicked += OnOpenBtnClicked;
        }
    
        public void QuestionStates_opened()
        {
            Log.Info("Sending event QuestionStates opened");

            // The lambda reads _questionStates only when it runs.
            ContextMarshaller.MarshalAsync(this.Game, () => _questionStates.StateMachine.SendEvent(new ParamEvent<string>("opened")));
        }
    
        /// <summary>
        /// marshal true logs and sends through ContextMarshaller.Marshal; marshal false skips the
        /// log and sends on the calling thread.
        /// </summary>
        public void QuestionStates_opened_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event QuestionStates opened");
            
                ContextMarshaller.Marshal(this.Game, () => _questionStates.StateMachine.SendEvent(new ParamEvent<string>("opened")));
            }
            else
            {
                _questionStates.StateMachine.SendEvent(new ParamEvent<string>("opened"));
            }
        }
    
        /// <summary>
        /// The counterpart of QuestionStates_opened; the state machine decides how closed is shown.
        /// </summary>
        public void QuestionStates_closed()
        {
            Log.Info("Sending event QuestionStates closed");

            ContextMarshaller.MarshalAsync(this.Game, () => _questionStates.StateMachine.SendEvent(new ParamEvent<string>("closed")));
        }
    
        public void QuestionStates_closed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event QuestionStates closed");
            
                ContextMarshaller.Marshal(this.Game, () => _questionStates.StateMachine.SendEvent(new ParamEvent<string>("closed")));
            }
            else
            {
                _questionStates.StateMachine.SendEvent(new ParamEvent<string>("closed"));
            }
        }

        /// <summary>
        /// Relays OpenBtn's Clicked; with no subscriber only the log line is written. An override
        /// that skips this body stops the public event.
        /// </summary>
        protected virtual void OnOpenBtnClicked()
        {
            Log.Info("OpenBtnClicked");
    
            if (OpenBtnClicked != null)
            {
                OpenBtnClicked();
            }
        }
    
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
    
            // The null check keeps Dispose from throwing when _openBtn was never assigned.
            if (_openBtn != null)
                _openBtn.Clicked -= OnOpenBtnClicked;
    
            base.Dispose(disposing);
        }
        
    }
    
}
