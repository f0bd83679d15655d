/*
 * Wraps a loaded scene node tree for a contests screen. The constructor adds the root as a child,
 * finds the rules button, the AppleNote node, a node inside AppleNote and a scrolling area by
 * name, and throws ViewVerificationException if any is missing. The rules button's Clicked is
 * relayed through a virtual handler to RulesBtnClicked, AppleNote_show sends a show event to
 * AppleNote's state machine through MarshalAsync, and Dispose detaches the click handler.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{        
        public class ContestsViewBase : Node
        {
            private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestsViewBase");

            protected Node _root;
            protected ButtonNode _rulesBtn;
            protected Node _appleNote;
            protected Node _treasureBoxPlaceLobby2;
            protected Node _contestsScrollingArea;

            public event Action RulesBtnClicked;

            public ContestsViewBase(Node root) : base(root.Game, root.ContentManager)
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
            /// TreasureBoxPlaceLobby2 is searched only inside AppleNote, so it must sit in that
            /// subtree; the click handler is attached last, after all four lookups succeed.
            /// </summary>
            private void InitializeComponent(Node root)
            {
                _root = root;
                _rulesBtn = _root.BfSearch<ButtonNode>("RulesBtn");
                if( _rulesBtn == null ) { throw new ViewVerificationException("Can not find field _rulesBtn"); }
                _appleNote = _root.BfSearch<Node>("AppleNote");
                if( _appleNote == null ) { throw new ViewVerificationException("Can not find field _appleNote"); }
                _treasureBoxPlaceLobby2 = _appleNote.BfSearch<Node>("TreasureBoxPlaceLobby2");
                if( _treasureBoxPlaceLobby2 == null ) { throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby2"); }
                _contestsScrollingArea = _root.BfSearch<Node>("ContestsScrollingArea");
                if( _contestsScrollingArea == null ) { throw new ViewVerificationException("Can not find field _contestsScrollingArea"); }

                _rulesBtn.Clicked += OnRulesBtnClicked;
            }

            public void AppleNote_show()
            {
                Log.Info("Sending event AppleNote show");
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    _appleNote.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }

            protected virtual void OnRulesBtnClicked()
            {
                Log.Info("RulesBtnClicked");
                if( RulesBtnClicked != null ) { RulesBtnClicked(); }
            }



            protected override void Dispose(bool disposing)
            {
                Log.Trace("Dispose");
                if( _rulesBtn != null ) { _rulesBtn.Clicked -= OnRulesBtnClicked; }
                base.Dispose(disposing);
            }
        }
    }
