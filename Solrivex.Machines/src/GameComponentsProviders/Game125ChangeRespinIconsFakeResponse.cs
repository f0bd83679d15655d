/*
 * Rewrites fake spin responses that follow a respin feature so that every cell in ViewReels holds
 * symbol 12. The constructor splices the rewrite into the WaitAccelerationComplete state's enter
 * action, ahead of that state's existing enter action. It changes the current response in place
 * for whatever reads it afterwards.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game125ChangeRespinIconsFakeResponse : ResponseDependentGameComponentProvider
    {
        protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;
        protected readonly ServiceContainer _container;

        public Game125ChangeRespinIconsFakeResponse(ServiceContainer container)
            : base(container)
        {
            _container = container;
            ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The lambda keeps PreprocessResponse from running in the constructor; it runs when
            // the sequence does. A missing earlier enter action is replaced by a zero-length empty
            // action, so the sequence always has two steps.
            GameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(() => PreprocessResponse()),
                GameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));
        }

        AbstractAction PreprocessResponse()
        {
            // All of these must hold: both responses are present, and the current one is flagged
            // fake and has view reels. Otherwise nothing changes.
            if (GameStateMachine.CurrentResponse != null && GameStateMachine.PreviousResponse != null
                && GameStateMachine.CurrentResponse.IsFakeResponse && GameStateMachine.CurrentResponse?.ViewReels != null)
            {
                // A null FreeSpinsInfo yields null here and matches neither name, so the response
                // is left untouched.
                if (GameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "freeRespin" || GameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "Free3")
                {
                    for (int reel = 0; reel < GameStateMachine.CurrentResponse.ViewReels.Count; reel++)
                    {
                        for (int icon = 0; icon < GameStateMachine.CurrentResponse.ViewReels[reel].Count; icon++)
                        {
                            GameStateMachine.CurrentResponse.ViewReels[reel][icon] = 12;
                        }
                    }
                }
            }

            // Returns an instant empty action; the useful work is the side effect on the response.
            return new EmptyIntervalAction(0);
        }
    }
}
