/*
 * Spin action that gives partial reels and reel 5 the respin speed during regular spins; every
 * other reel keeps the regular speed.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.SlotActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game184SpinAction : ReelEngine.Actions.Game94SpinAction
    {
        public Game184SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine,
            ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds) : base(engine,
            gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds, 0.8f, 1f, false)
        {
        }

        protected override float GetRegularSpinSpeed(int reel)
        {
            // A reel counts as partial when it is a key in PartialReelsByReel, and reel 5 is added
            // explicitly even if it is not a key.
            bool isPartialReel = Game184ReelsConfig.PartialReelsByReel.ContainsKey(reel) || reel == 5;
            return isPartialReel ? base.GetRespinSpinSpeed(reel) : base.GetRegularSpinSpeed(reel);
        }
    }
}
