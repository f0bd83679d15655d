/*
 * Holds the game state machine's state names as string constants, so states are told apart by
 * plain string values. The class keeps no state of its own, and callers read each name through the
 * type.
 */
using System;

namespace ReelEngine.GameStateMachine
{
    public class GameStateMachineStates
    {
        /// <summary>
        /// An instance adds nothing, because every member is a const that is reached through the
        /// type name, not through an object.
        /// </summary>
        public GameStateMachineStates() { }

        public const String Accelerate = "accelerate";

        public const String WaitRequest = "waitRequest";

        /// <summary>
        /// The stored value spells "complete" in lowercase, unlike the field name. Code should
        /// match this state through the constant, not a retyped literal, since an ordinal
        /// comparison treats the two spellings as different.
        /// </summary>
        public const String WaitAccelerationComplete = "waitAccelerationcomplete";

        public const String Bonus = "bonus";

        public const String BonusRecovery = "bonusRecovery";

        public const String FreeSpin = "freeSpin";

        public const String FreeSpinRecovery = "freeSpinRecovery";

        public const String FreeSpinsCompletion = "freeSpinsCompletion";

        public const String Idle = "idle";

        public const String InitGame = "initGame";

        /// <summary>
        /// The value is "initGameCompleted", which differs from the field name. Anything that logs
        /// or stores states sees the value.
        /// </summary>
        public const String InitCompleted = "initGameCompleted";

        public const String MakeRequest = "makeRequest";

        public const String RegularSpin = "regularSpin";

        /// <summary>
        /// Values mix camelCase and PascalCase, as in "AutoSpin" beside "regularSpin", so casing
        /// cannot be inferred from neighbouring entries.
        /// </summary>
        public const String AutoSpin = "AutoSpin";

        public const String BeginRespin = "BeginRespin";

        public const String Respin = "Respin";

        public const String Stop = "stop";

        public const String Animation = "animation";

        public const String EndAnimation = "endAnimation";

        public const String ShortWinLines = "ShortWinLines";

        public const String ImmediatelyStop = "immediatelyStop";
        public const String BeginCollapse = "BeginCollapse";

        public const String Collapse = "Collapse";

        public const String EndCollapse = "EndCollapse";

        public const String BeginFreeSpins = "beginFreeSpins";

        public const String EndOfFreeSpins = "endOfFreeSpins";

        public const String BeginScatter = "beginScatter";

        public const String Scatter = "scatter";

        public const String BeginGiftSpins = "beginGiftSpins";

        public const String GiftSpin = "giftSpin";

        public const string GiftSpinRecovery = "giftSpinRecovery";

        /// <summary>
        /// The value omits the "Of" in the field name.
        /// </summary>
        public const String EndOfFreeSpinsPopup = "endFreeSpinsPopup";

        public const String ReBuyFreeSpinsPopup = "reBuyFreeSpinsPopup";

        public const String BeginFreeSpinsPopup = "beginFreeSpinsPopup";

        public const String BeginBonus = "beginBonus";

        public const String EndBonus = "endBonus";

        public const String EndScatter = "endScatter";

        public const String Stopping = "stopping";

        public const String VerifyBalance = "VerifyBalance";

        public const String JackPot = "JackPot";

        public const String StartGamble = "StartGamble";

        /// <summary>
        /// As consts, these values are copied into calling assemblies at compile time, so changing
        /// one requires rebuilding every assembly that uses it.
        /// </summary>
        public const String Final = "Final";
    }
}
