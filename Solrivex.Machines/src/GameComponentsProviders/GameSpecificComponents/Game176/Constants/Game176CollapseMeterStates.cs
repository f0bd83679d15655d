/*
 * Maps game type keys ("bg", "free", "FG0" to "FG3") to collapse meter animation state names, and
 * formats the per-step state names. Initial and target states are the same for every type except
 * "FG2". That type starts in the shared multiplier state and needs a transition to its own state.
 * Any unknown key throws NotImplementedException.
 */
using System;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176CollapseMeterStates
    {
        public const string FreeSpinCount = "fs_count";
        public const string MultiplierCount2 = "multiplier_count_fg2";
        public const string MultiplierCount = "multiplier_count_fg";

        /// <summary>
        /// Minimum length of the FG2 switch step in the controller.
        /// </summary>
        public static int TransitionDuration => 2000;

        private const string StepStateTemplate = "step{0}";
        private const string AnticipationStepStateTemplate = "step{0}_anticipation";

        /// <summary>
        /// For example, StepState(3) gives "step3" and AnticipationState(3) gives
        /// "step3_anticipation".
        /// </summary>
        public static string StepState(int step) => string.Format(StepStateTemplate, step);
        public static string AnticipationState(int step) => string.Format(AnticipationStepStateTemplate, step);

        /// <summary>
        /// Target state for a mode. Every free-game type except "FG2" shares one state.
        /// </summary>
        public static string CollapseMeterState(string gameType)
        {
            switch (gameType)
            {
                case "free":
                case "FG0":
                case "FG1":
                case "FG3":
                {
                    return MultiplierCount;
                }
                case "FG2":
                {
                    return MultiplierCount2;
                }
                case "bg":
                {
                    return FreeSpinCount;
                }
            }

            throw new NotImplementedException(gameType);
        }

        /// <summary>
        /// "FG2" is the only type with a transition state; every other type throws.
        /// </summary>
        public static string TransitionState(string gameType)
        {
            switch (gameType)
            {
                case "FG2":
                {
                    return "switch_fg_fg2";
                }
            }

            throw new NotImplementedException($"{gameType} does not support transition");
        }

        /// <summary>
        /// Unlike CollapseMeterState, "FG2" starts in the shared multiplier state.
        /// </summary>
        public static string CollapseMeterInitialState(string gameType)
        {
            switch (gameType)
            {
                case "free":
                case "FG0":
                case "FG1":
                case "FG3":
                case "FG2":
                {
                    return MultiplierCount;
                }
                case "bg":
                {
                    return FreeSpinCount;
                }
            }

            throw new NotImplementedException(gameType);
        }
    }
}
