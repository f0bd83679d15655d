/*
 * Scene node that wraps a child node named "tutorial", found by BfSearch on initialize; if that
 * node is missing, view verification fails. tutorial_show and tutorial_hide both send the given
 * state string as a ParamEvent to that node's state machine, and tutorial_hidden sends "hidden".
 * Each send is handed to ContextMarshaller.MarshalAsync with the game and not awaited, so the
 * method returns without waiting for the event.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse.Content;

namespace Solrivex.Features.Tutorial.UI.Views
{
    public class TutorialViewBase : Node
    {
        private Node _tutorial;
        public Node Tutorial
        {
            get { return _tutorial; }
        }
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TutorialViewBase");

        public TutorialViewBase(Game game, IContentManager manager) : base(game, manager)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _tutorial = BfSearch<Node>("tutorial");
            if (_tutorial == null)
                throw new ViewVerificationException("Can not find field _tutorial");
        }

        public void tutorial_hide(string state)
		{
			Log.Info("Sending event tutorial " + state);
            // Because the send is not waited on, callers that must know when the state is entered
            // need to subscribe first, as TutorialController does.
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>(state)));
        }

		public void tutorial_show(string state)
		{
			Log.Info("Sending event tutorial " + state);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>(state)));
        }

        public void tutorial_hidden()
        {
            Log.Info("Sending event tutorial hidden");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hidden")));
        }
    }
}
