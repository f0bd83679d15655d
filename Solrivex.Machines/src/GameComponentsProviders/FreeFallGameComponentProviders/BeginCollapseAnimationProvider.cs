/*
 * Sets up collapse-phase effects by hooking the game state machine while the constructors run;
 * neither class keeps fields, and the scene nodes found by id are captured by the closures.
 * BeginCollapseAnimationProvider replaces the BeginCollapse state's enter action with one fixed
 * sequence: short win lines, the named sound, then an "anim" event to a holder node.
 * CollapsingMultiplierAnimationProvider sends "next" or "back" events to a "multiplier" node as
 * states are entered. It moves forward only on collapse rounds past a threshold.
 */
using Pulse;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    /// <summary>
    /// Embeds animation with cool effects when reels gotta be collapsed
    /// </summary>
    internal class BeginCollapseAnimationProvider : GameComponentProvider
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <param name="beginCollapseAnimationHolderName"></param>
        /// <param name="beginCollapseSoundName"></param>
        public BeginCollapseAnimationProvider(ServiceContainer container,
            string beginCollapseAnimationHolderName = "beginCollapseAnimationHolder",
            string beginCollapseSoundName = "sound")
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var gameResourceProvider = container.GetService<IGameResourcesProvider>();

            var slotPrimaryActionsProvider = container.GetService<ISlotPrimaryActionsProvider>();

            var soundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // The holder node is looked up once, here, and the closure below reuses that node on
            // every collapse.
            var beginCollapseAnimationHolder = gameResourceProvider.SlotNode
                .FindById<Pulse.Scene.Node>(beginCollapseAnimationHolderName);

            // This assignment replaces any enter action already set on BeginCollapseState. A
            // provider that wraps the existing action must therefore be constructed after this
            // one, or its wrapper is lost.
            gameStateMachine.BeginCollapseState.EnterAction = new SequenceAction(
                new LazyAction(slotPrimaryActionsProvider.GetShortWinLinesAction),
                new StopSoundAction(soundModel.GetSoundInstance(beginCollapseSoundName)),
                new PlaySoundAction(soundModel.GetSoundInstance(beginCollapseSoundName)),
                new FuncIntervalAction(()=>
                {
                    // Runs only when the sequence reaches its last step, so the "anim" event
                    // follows the win lines and the sound start.
                    beginCollapseAnimationHolder.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));
        }

        #endregion
    }


    /// <summary>
    /// Shows multiplier modification on collapse animation
    /// </summary>
    internal class CollapsingMultiplierAnimationProvider : GameComponentProvider
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <param name="entryThreshold"></param>
        /// <param name="resetIfNoWin"></param>
        public CollapsingMultiplierAnimationProvider(ServiceContainer container,
            int entryThreshold = 0, bool resetIfNoWin = false)
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            Pulse.Scene.Node game = container.GetService<ISlotGame>().GameNode;
            Pulse.Scene.Node multiplier = game.FindById<Pulse.Scene.Node>("multiplier");

            gameStateMachine.BeginCollapseState.Entered += () =>
            {
                // AdditionalData is only an InternalCollapsingSpecGroup on collapsing responses;
                // for any other response the cast yields null and the multiplier is left alone.
                var group = gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                // With the default entryThreshold of 0, a counter of 0 leaves the multiplier as it
                // is, and counters of 1 and above send "next" on every collapse.
                if (group != null && group.CollapsingCounter > entryThreshold)
                {
                    ChangeState(multiplier, "next");
                }
            };
            // Entering Accelerate always steps the multiplier back, whether or not a collapse
            // happened.
            gameStateMachine.Accelerate.Entered += () => ChangeState(multiplier, "back");

            if (resetIfNoWin)
            {
                // When resetIfNoWin is set, entering Animation also steps the multiplier back.
                gameStateMachine.Animation.Entered += () => ChangeState(multiplier, "back");
            }
        }
        #endregion

        #region infra

        void ChangeState(Pulse.Scene.Node node, string state)
        {
            node.StateMachine.SendEvent(new ParamEvent<string>(state));
        }
        #endregion
    }
}
