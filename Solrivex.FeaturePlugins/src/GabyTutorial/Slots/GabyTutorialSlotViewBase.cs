/*
 * Container node for the slot tutorial that drives a child node with id "tutorial" by sending it
 * the named string events "empty", "show", "hide" and "anim". Each send is logged and then handed
 * to ContextMarshaller.MarshalAsync with the game. The state machine therefore receives the event
 * from the marshalled action rather than directly within the calling method.
 */
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GabyTutorial.Slots
{
    public class GabyTutorialSlotViewBase : Node
    {
        /// <summary>
        /// Searched breadth-first on every access rather than cached.
        /// </summary>
        public Node Tutorial => BfSearch<Node>("tutorial");

        public GabyTutorialSlotViewBase(Game game, IContentManager manager) : base(game, manager)
        {
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GabySlotTutorialViewBase");

        public void TutorialEmpty()
        {
            Log.Info($"Sending event tutorial empty");
            ContextMarshaller.MarshalAsync(Game, () => Tutorial.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void TutorialShow()
        {
            Log.Info($"Sending event tutorial show");
            ContextMarshaller.MarshalAsync(Game, () => Tutorial.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void TutorialHide()
        {
            Log.Info($"Sending event tutorial hide");
            ContextMarshaller.MarshalAsync(Game, () => Tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void TutorialAnim()
        {
            Log.Info($"Sending event tutorial anim");
            ContextMarshaller.MarshalAsync(Game, () => Tutorial.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
    }
}
