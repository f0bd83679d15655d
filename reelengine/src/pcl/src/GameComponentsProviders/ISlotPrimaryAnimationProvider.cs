/*
 * Hooks the main slot animations into the state machine.
 */
namespace reelengine.pcl.src.GameComponentsProviders
{
    public interface ISlotPrimaryAnimationProvider
    {
        void AttachPrimaryAnimationsToStateMachine();
    }
}
