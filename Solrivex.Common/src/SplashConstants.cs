/*
 * Names of splash nodes and states, grouped as coin animation states, loader controller states,
 * button and progress holder nodes, and welcome bonus text nodes. They are plain string constants,
 * so the compiler cannot check them against whatever uses them. A misspelled name shows up only at
 * run time.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
	internal static class SplashConstants
	{
		public const String CoinStateMachineNode = "Coin";
		public const String CoinDefaultStateName = "default";
		public const String CoinAnimStateName = "anim";
		public const String ProgressbarNodeName = "Preloader";
		public const String StateControllerNodeName = "LoaderStates";
		/// <summary>
		/// Login button states: with animation, without animation, and the change to the progress
		/// bar.
		/// </summary>
		public const String LoginButtonsStateName = "buttons";
		public const String LoginButtonsNoAnimationStateName = "buttonsOnly";
		public const String ButtonsToProgressBarStateName = "buttonsToPreloader";
		public const String ProgressBarOnlyStateName = "preloader";
		public const String WelcomeBonusPreparingStateName = "preparing";
		public const String WelcomeBonusReadyStateName = "ready";
		public const String ConnectButtonNodeName = "ConnectBtn";
		public const String LaterButtonNodeName = "LaterBtn";
		public const String ProgressStartHolderNodeName = "start_holder";
		public const String ProgressEndHolderNodeName = "end_holder";
		public const String WelcomeBonusCoinsText = "coinsLoginText";
		public const String WelcomeBonusFsText = "spinsFreeText_1";
		public const String WelcomeBonusFsInboxText = "spinsFreeText_2";
		public const String CoinsCountNodeName = "CoinCount";
	}
}
