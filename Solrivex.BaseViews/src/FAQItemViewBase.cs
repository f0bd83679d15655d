/*
 * Wraps one FAQ entry's node tree. It finds a separator, an OpenBtn checkbox and a QuestionStates
 * node under the root, then the question and multiline answer texts under QuestionStates. It
 * throws ViewVerificationException if any of them is missing. Clicks on OpenBtn are re-raised as
 * OpenBtnClicked until Dispose removes the subscription.
 */
#region

using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews
{
    public class FAQItemViewBase : Node
    {
        #region Private/Internal/Protected fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FAQItemViewBase>();

        protected Node _root;
        protected Node _separator;
        protected CheckBoxNode _openBtn;
        protected Node _questionStates;
        protected MultilineBitmapTextNode _answerText;
        protected BitmapTextNode _questionText;

        #endregion

        #region Constructors

        /// <summary>
        /// Uses root's Game, ContentManager and BoundingRect, then adds root as its only child
        /// before looking up nodes.
        /// </summary>
        public FAQItemViewBase(Node root) : base(root.Game, root.ContentManager)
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

        #endregion

        #region Private/Internal/Protected methods

        /// <summary>
        /// AnswerText and QuestionText are searched under QuestionStates rather than under root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _separator = _root.BfSearch<Node>("separator");
            if (_separator == null)
            {
                throw new ViewVerificationException("Can not find field _separator");
            }


            _openBtn = _root.BfSearch<CheckBoxNode>("OpenBtn");
            if (_openBtn == null)
            {
                throw new ViewVerificationException("Can not find field _openBtn");
            }


            _questionStates = _root.BfSearch<Node>("QuestionStates");
            if (_questionStates == null)
            {
                throw new ViewVerificationException("Can not find field _questionStates");
            }


            _answerText = _questionStates.BfSearch<MultilineBitmapTextNode>("AnswerText");
            if (_answerText == null)
            {
                throw new ViewVerificationException("Can not find field _answerText");
            }


            _questionText = _questionStates.BfSearch<BitmapTextNode>("QuestionText");
            if (_questionText == null)
            {
                throw new ViewVerificationException("Can not find field _questionText");
            }


            this._openBtn.Clicked += OnOpenBtnClicked;
        }

        public event Action OpenBtnClicked;

        /// <summary>
        /// Raises OpenBtnClicked only when it has subscribers. An override that skips the base call
        /// suppresses it.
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
            // The field is null if lookup failed before it was set, hence the guard.
            if (_openBtn != null)
            {
                this._openBtn.Clicked -= OnOpenBtnClicked;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
