/*
 * Wraps a tutorial scene subtree. The constructor attaches the root, then resolves seven nodes
 * along nested paths and throws ViewVerificationException at the first missing one. Only NextBtn's
 * click is wired to a public event. The remaining methods send string events to the state machines
 * of _bonusWheelTutorial and _spinsCountStates, and Dispose removes the click handler.
 */
using Solrivex.Common.View;
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class TutorialViewBase : Node
    {
        protected Node _root;
        protected Node _bonusWheelTutorial;
        protected Node _forMerge2;
        protected BitmapTextNode _prizeMultiplierText;
        protected Node _forMerge;
        protected Node _spinsCountStates;
        protected ButtonNode _nextBtn;
        protected Node _touch;

        #region Commands
        #endregion

        #region Events
        public event Action NextBtnClicked;
        #endregion

        public TutorialViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");

            base.OnInitialize();
        }



        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");

            base.OnDeinitialize();
        }


        /// <summary>
        /// Each lookup is scoped to a node already found: forMerge2, forMerge and NextBtn are
        /// searched under BonusWheelTutorial, PrizeMultiplierText under forMerge2, SpinsCountStates
        /// under forMerge, and Touch under the root. A matching name in the wrong branch therefore
        /// does not count. The click handler is subscribed only after every lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _bonusWheelTutorial = _root.BfSearch<Node>("BonusWheelTutorial");
            if (_bonusWheelTutorial == null)
            {
                throw new ViewVerificationException("Can not find field _bonusWheelTutorial");
            }

            _forMerge2 = _bonusWheelTutorial.BfSearch<Node>("forMerge2");
            if (_forMerge2 == null)
            {
                throw new ViewVerificationException("Can not find field _forMerge2");
            }

            _prizeMultiplierText = _forMerge2.BfSearch<BitmapTextNode>("PrizeMultiplierText");
            if (_prizeMultiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _prizeMultiplierText");
            }

            _forMerge = _bonusWheelTutorial.BfSearch<Node>("forMerge");
            if (_forMerge == null)
            {
                throw new ViewVerificationException("Can not find field _forMerge");
            }

            _spinsCountStates = _forMerge.BfSearch<Node>("SpinsCountStates");
            if (_spinsCountStates == null)
            {
                throw new ViewVerificationException("Can not find field _spinsCountStates");
            }

            _nextBtn = _bonusWheelTutorial.BfSearch<ButtonNode>("NextBtn");
            if (_nextBtn == null)
            {
                throw new ViewVerificationException("Can not find field _nextBtn");
            }

            _touch = _root.BfSearch<Node>("Touch");
            if (_touch == null)
            {
                throw new ViewVerificationException("Can not find field _touch");
            }

            _nextBtn.Clicked += OnNextBtnClicked;
        }

        /// <summary>
        /// With marshal true (the default), the event goes through ContextMarshaller.Marshal rather
        /// than MarshalAsync. With false, it is sent directly on the calling thread and nothing is
        /// logged.
        /// </summary>
        public void BonusWheelTutorial_tutorialHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(@"Sending event BonusWheelTutorial tutorialHide");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialHide"));
                });
            }
            else
            {
                _bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialHide"));
            }
        }

        /// <summary>
        /// SpinsCountStates_multi and SpinsCountStates_single switch the same _spinsCountStates
        /// machine, each through a delegate passed to MarshalAsync.
        /// </summary>
        public void SpinsCountStates_multi()
        {
            Log.Info(@"Sending event SpinsCountStates multi");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multi"));
            });
        }

        public void SpinsCountStates_single()
        {
            Log.Info(@"Sending event SpinsCountStates single");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single"));
            });
        }

        protected virtual void OnNextBtnClicked()
        {
            Log.Info(@"NextBtnClicked");
            if (NextBtnClicked != null)
            {
                NextBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace(@"Dispose");
            // _nextBtn is null if InitializeComponent threw before assigning it.
            if (_nextBtn != null)
            {
                _nextBtn.Clicked -= OnNextBtnClicked;
            }

            base.Dispose(disposing);
        }

        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TutorialViewBase");
    }
}
