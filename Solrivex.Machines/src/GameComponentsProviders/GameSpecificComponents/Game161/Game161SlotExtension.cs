/*
 * Wires the Game161 slot into the shared game framework. It lists the types the game needs and
 * supplies a factory for each component slot, filling them with Game161 classes or configured
 * shared ones. Two private methods are handed to the free-spins popup updater as callbacks. The
 * first writes the multiplier count into the popup, and the second drives the super free-spins
 * progress bar from the response's "CollectProgress" group. It also adds state-machine transitions
 * so respin, short win lines and free spins states chain through multi-group transition classes.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Solrivex.Machines.Slots.Common.Popups;
	using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
	using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
	using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
	using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161.EpicWinPopup;
	using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
	using Solrivex.Machines.Slots.GameComponentsProviders.RespinFeatures;
	using Solrivex.Machines.Slots.SlotGameExtensions;
	using Pulse;
	using Pulse.Content;
	using Pulse.Scene;
	using ReelEngine;
	using ReelEngine.DefaultGame.GameComponents;
	using ReelEngine.DefaultGame.GameComponentsProviders;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.GameStateMachine.Transitions.Infra;
	using ReelEngine.NetAPI;
	using reelengine.pcl.src.GameComponentsProviders;
	using reelengine.pcl.src.GameStateMachine.Transitions;

	/// <summary>
	/// Implements both extension interfaces: one for components, one for extra state-machine
	/// transitions.
	/// </summary>
	public class Game161SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
	{
		private readonly IHierarchicContentManager _contentManager;
		private readonly ExtendedSlotGameParams _slotGameParams;
		/// <summary>
		/// Used only by the epic-win popup factory, which takes its TriggerHandler.
		/// </summary>
		private ILobbyFacade _lobbyFacade;

		public Game161SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
		{
			_slotGameParams = slotGameParams;
			_contentManager = contentManager;
			_lobbyFacade = lobbyFacade;
		}

		/// <summary>
		/// Each of the nine types here also has a factory in GetExtensionComponents.
		/// </summary>
		public Type[] GetInitialRequiredTypes()
		{
			return new[]
			{
				typeof(LevelUpPopupActionProvider),
				typeof(EpicWinPopupProvider),
				typeof(Game161SlotController),
				typeof(IGame161WildReelComponent),
				typeof(Game161SuperSpinsComponent),
				typeof(Game161IconsHelperProvider),
				typeof(IGame161SlotAPI),
				typeof(IRespinFeatureProvider),
				typeof(IFreeSpinsPopupViewUpdater),
			};
		}

		/// <summary>
		/// Each entry pairs a component type with a factory that receives the service container.
		/// The stop-behaviour slot gets the Game161 subclass with no skip positions and single
		/// spinning disabled during stop behaviour. The epic-win popup loads its content from
		/// "BigWin.zip". The icon-node, engine and stop-behaviour entries have no counterpart in
		/// GetInitialRequiredTypes.
		/// </summary>
		public ReusableComponent[] GetExtensionComponents()
		{
			return new[]
			{
				new ReusableComponent(typeof(EpicWinPopupProvider), c => new Game161EpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene", "sound.scene", true, true, false)),
				new ReusableComponent(typeof(IIconsNodeProvider), c => new ScissorIconsNodeProvider(c, null)),
				new ReusableComponent(typeof(IRespinFeatureProvider), c => new MultiSpinFeatureProvider(c, true, "respin", "show")),
				new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater), c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups, UpdateProgress)),
				new ReusableComponent(typeof(IGame161SlotAPI), c => new Game161SlotAPI(c)),
				new ReusableComponent(typeof(Game161SlotController), c => new Game161SlotController(c)),
				new ReusableComponent(typeof(IGame161WildReelComponent), c => new Game161WildReelComponent(c)),
				new ReusableComponent(typeof(LevelUpPopupActionProvider), c => new Game161LevelUpPopupActionProvider(c)),
				new ReusableComponent(typeof(ISlotGameEngineProvider), c => new MultiSceneReelsEngineProviderV2(c, true, null, new List<int> {1}, "spin_tale")),
				new ReusableComponent(typeof(Game161IconsHelperProvider), c => new Game161IconsHelperProvider(c)),
				new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game161SingleSceneIconStopBehaviourWithFSSupportProvider(c, null, true)),
				new ReusableComponent(typeof(Game161SuperSpinsComponent), c => new Game161SuperSpinsComponent(c))
			};
		}

		/// <summary>
		/// Callback for the free-spins popup. It initializes the node if needed, then shows the
		/// CollectCount of the first "Multiplier" group, for example 3 becomes "3". The text is
		/// left unchanged if the group or the "multiplier_text" node is absent.
		/// </summary>
		private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse)
		{
			// Initialize static freespins nodes before showin
			if (!freeSpinsNode.IsInitialized)
			{
				freeSpinsNode.Initialize();
			}

			// A null SpecialSymbolGroups gives a null multiplier here rather than throwing.
			var multiplier = spinResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Multiplier");
			var text = freeSpinsNode.FindById<BitmapTextNode>("multiplier_text");
			if (text != null && multiplier != null)
			{
				text.Text = multiplier.CollectCount.ToString();
			}
		}

		/// <summary>
		/// Looks up "bar", "superFS_txt" and "bar_line" under the game's GameNode, not under the
		/// node passed in, and updates them only when the response has a "CollectProgress" group.
		/// </summary>
		private void UpdateProgress(ServiceContainer container, Node freeSpinsNode, ISpinResponse spinResponse)
		{
			var superFsNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
			var bar = superFsNode.FindById("bar");
			var superFsText = superFsNode.FindById("superFS_txt");
			var barLine = superFsNode.FindById("bar_line");	
			if (spinResponse.SpecialSymbolGroups != null && spinResponse.SpecialSymbolGroups.Any(g => g.Type == "CollectProgress"))
			{
				var collectedProgress = spinResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "CollectProgress");

				// A count of 0 sends "step_0"; any other count sends "recovery_" plus the count,
				// for example 4 sends "recovery_4".
				var eventBar = collectedProgress.CollectCount == 0 ? $"step_{collectedProgress.CollectCount}" : $"recovery_{collectedProgress.CollectCount}";
				bar.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(eventBar));

				// The text and bar line get "active" when the free-spins event is "finished" and
				// "disabled" otherwise. At a count of exactly 10 the text plays "anim" instead,
				// while the bar line still gets the active/disabled event.
				var eventSuperFsText = spinResponse.FreeSpinsInfo.Event == "finished" ? "active" : "disabled";
				superFsText.StateMachine.SendEvent(collectedProgress.CollectCount == 10 ? new Pulse.Events.ParamEvent<string>("anim") : new Pulse.Events.ParamEvent<string>(eventSuperFsText));
				barLine.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(eventSuperFsText));
			}
		}


		/// <summary>
		/// Each transition is built lazily from the source state and response, together with
		/// RootState. Stop to ShortWinLines and EndShortWinLines to BeginRespin both reuse the
		/// StopToBeginRespin multi-group transition class.
		/// </summary>
		public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
		{
			return new List<StateMachineTransition<ISpinResponse>>
			{
				// move from BeginRespin too Accelerate
				new StateMachineTransition<ISpinResponse>(stateMachine.BeginRespin, stateMachine.Accelerate, (s, r) => new BeginRespinToAccelerateMultiGroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from Accelerate too WaitAccelerationComplete
				new StateMachineTransition<ISpinResponse>(stateMachine.Accelerate, stateMachine.WaitAccelerationComplete, (s, r) => new AccelerateToWaitAccelerationCompleteMultiGroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from Stop too Respin
				new StateMachineTransition<ISpinResponse>(stateMachine.Stop, stateMachine.Respin, (s, r) => new StopToRespinTransitionMultiGroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from Stop too ShortWinLines
				new StateMachineTransition<ISpinResponse>(stateMachine.Stop, stateMachine.ShortWinLines, (s, r) => new StopToBeginRespinTransitionMultiGroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from EndShortWinLines too BeginRespin
				new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines, stateMachine.BeginRespin, (s, r) => new StopToBeginRespinTransitionMultiGroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from EndShortWinLines too Respin
				new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines, stateMachine.Respin, (s, r) => new StopToRespinTransitionMultiGroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from Respin too BeginRespin
				new StateMachineTransition<ISpinResponse>(stateMachine.Respin, stateMachine.BeginRespin, (s, r) => new RespinToBeginRespinTransitionMultiGroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from Animation too FreeSpins
				new StateMachineTransition<ISpinResponse>(stateMachine.Animation, stateMachine.FreeSpins, (s, r) => new RespinToFreeSpinTransitionMultigroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from Animation too BeginFreeSpins
				new StateMachineTransition<ISpinResponse>(stateMachine.Animation, stateMachine.BeginFreeSpins, (s, r) => new RespinToBeginFreeSpinTransitionMultigroup<ISpinResponse>(s, stateMachine.RootState, r)),

				// move from Animation too EndFreeSpins
				new StateMachineTransition<ISpinResponse>(stateMachine.Animation, stateMachine.EndFreeSpins, (s, r) => new RespinToEndFreeSpinTransitionMultigroup<ISpinResponse>(s, stateMachine.RootState, r)),
			};

		}
	}
}
