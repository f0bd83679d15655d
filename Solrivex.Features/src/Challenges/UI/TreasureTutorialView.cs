/*
 * Steps the first treasure tutorial through its root state machine. The tutorial moves from start
 * to rules to note, and then raises Finished. Both the Next button and TryProgressTutorial advance
 * one step, on the game context.
 */
using System;
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.Features.Challenges.UI
{
    public class TreasureTutorialView : ChallengeTutorialViewBase
    {
        /// <summary>
        /// The empty default delegate lets Finished be raised without a null check when nothing is
        /// subscribed.
        /// </summary>
        public event Action Finished = delegate { };

        public TreasureTutorialView(Node root) : base(root)
        {
        }

        protected override void OnNextBtnClicked()
        {
            base.OnNextBtnClicked();

            TryProgressTutorial();
        }

        public void TryProgressTutorial()
        {
            ContextMarshaller.Marshal(Game, () => {
                // Each call advances exactly one state. From the note state, or any state other
                // than start or rules, it raises Finished.
                if (_root.StateMachine.AnyActiveState("tutorialStart"))
                {
                    _root.SendEvent("tutorialRules");
                }
                else if (_root.StateMachine.AnyActiveState("tutorialRules"))
                {
                    _root.SendEvent("tutorialNote");
                }
                else
                {
                    Finished();
                }
            });
        }
    }
}
