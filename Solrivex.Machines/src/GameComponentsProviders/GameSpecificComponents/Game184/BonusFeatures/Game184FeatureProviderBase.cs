/*
 * Provides a shared base for the Game184 bonus features: it resolves the reel engine, win
 * controller, state machine and sound player from the container and gives subclasses building
 * blocks. CreateFeatureAction records the triggering symbol's position and entity, then hands the
 * subclass's CreateFeatureActionInternal to a LazyAction. IconAnimation reads that recorded
 * entity, so it depends on CreateFeatureAction having run first on the same instance. ApplyWin
 * decides from the current response whether a group's win is booked as a free-spins win or a
 * base-game win.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.BonusFeatures
{
	using System.Linq;
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Entities;
	using ReelEngine.Actions.Infra;
	using ReelEngine.GameComponents;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;
	using reelengine.pcl.src.GameComponentsProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;

	public abstract class Game184FeatureProviderBase: IGame184BonusFeatureProvider
	{
		protected readonly MultiSceneReelsEngineV2 ReelsEngine;
		protected readonly Index IconNodeIndex;
		protected readonly FlyActionHelper FlyActionHelper;
		protected readonly ServiceContainer ServiceContainer;
	    protected readonly ISoundPlayer SoundPlayer;
	    protected readonly ITotalWinController TotalWinController;
	    protected string IconAnimSound => $"icon_{IconId}";

        protected GameStateMachine<ISpinResponse> GameStateMachine;

	    protected abstract int IconId { get; }
		public Game184FeatureProviderBase(ServiceContainer serviceContainer)
		{
			ServiceContainer = serviceContainer;
		    TotalWinController = serviceContainer.GetService<ITotalWinControllerProvider>().Controller;
			ReelsEngine = serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			IconNodeIndex = ReelsEngine.EntityEngine.GetComponentIndex("IconNode");
			FlyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
		    GameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
		    SoundPlayer = serviceContainer.GetService<ISoundPlayer>();
		}

		protected AbstractAction WithIconAnimation(AbstractAction baseAction)
		{
			return new ParallelAction(baseAction, IconAnimation());
		}

		protected AbstractAction IconAnimation()
		{
			const string animName = "anim";
			// The clip length is read when the action is built, not when it plays.
			var animDuration = ReelsEngine.IconAnimationHelper.GetEntityAnimDuration(ActivatedSymbolEntity, animName);

			return WithSound(new SequenceAction(
				new FuncIntervalAction(() => ReelsEngine.StartAnimation(ActivatedSymbolEntity, animName), true),
				new EmptyIntervalAction(animDuration),
				new FuncIntervalAction(() => ReelsEngine.StopAnimation(ActivatedSymbolEntity, animName), true)), IconAnimSound);
		}

	    protected AbstractAction WithSound(AbstractAction baseAction, string sound)
	    {
	        // Stop comes after the whole base action, so the sound spans it.
	        return new SequenceAction(SoundPlayer.Play(sound), baseAction, SoundPlayer.Stop(sound));
	    }

		/// <summary>
		/// Set by CreateFeatureAction and read by the icon animation; a second CreateFeatureAction
		/// call on the same instance overwrites both.
		/// </summary>
		protected int ActivatedSymbolPosition { get; private set; }
		protected Entity ActivatedSymbolEntity { get; private set; }

	    private void ApplyFsWin(SpecialSymbolGroup bonusGroup, SpecialSymbolGroup firstGroup)
	    {
	        var response = GameStateMachine.CurrentResponse;
	        // Free-spins running total, taken as zero when absent, minus this spin's total; below
	        // 0.1 the two count as equal.
	        var diff = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - response.TotalWin;
	        var doIt = diff < 0.1;

	        if (doIt)
	        {
	            // When the same group is passed as current and first, the first group's win is
	            // shown outright; otherwise the step between them is added, so a first win of 20
	            // and a current one of 35 gives AddCurrentWin(20, 15, 600).
	            if (firstGroup == bonusGroup)
	            {
	                TotalWinController.ShowTotalWin(firstGroup.PositionsWin[0].GetValueOrDefault(), 600);
	            }
	            else
	            {
	                TotalWinController.AddCurrentWin(firstGroup.PositionsWin[0].GetValueOrDefault(), bonusGroup.PositionsWin[0].GetValueOrDefault() - firstGroup.PositionsWin[0].GetValueOrDefault(), 600);
	            }
	        }
	        else
	        {
	            // With a running total of 80 and a spin total of 30, the earlier 50 is passed
	            // together with this group's win.
	            TotalWinController.AddCurrentWin(response.FreeSpinsInfo.TotalWin.Value - response.TotalWin, bonusGroup.PositionsWin[0].GetValueOrDefault(), 600);
	        }
	    }

	    private void ApplyBgWin(SpecialSymbolGroup bonusGroup)
	    {
	        // Base-game path: this group's win and its jackpot win, each zero where missing.
	        TotalWinController.AddTotalWin(bonusGroup.PositionsWin[0].GetValueOrDefault(), bonusGroup.TotalJackPotWin.GetValueOrDefault(), 600);
	    }

        protected AbstractAction ApplyWin(SpecialSymbolGroup bonusGroup, SpecialSymbolGroup firstGroup)
	    {
	        // The response is read when the action runs, not when it is built.
	        return new FuncIntervalAction(() =>
	        {
	            var response = GameStateMachine.CurrentResponse;
	            // Catches a freeRespin round finishing with two groups, or a free round switching
	            // group with one group; a used free spin or the freeRespin finish then books a
	            // free-spins win, anything else a base-game win.
	            if (response.IsFreeSpins && response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.FreeSpinGroups.Count == 2 && response.FreeSpinsInfo.Name == "freeRespin"
	                || response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.FreeSpinGroups.Count == 1 && response.FreeSpinsInfo.Event == "groupSwitched")
	            {
	                if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount > 0)
	                    ApplyFsWin(bonusGroup, firstGroup);
	                else if (response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished")
	                    ApplyFsWin(bonusGroup, firstGroup);
	                else
	                    ApplyBgWin(bonusGroup);
                }
	            else if (!(response.IsFreeSpins && response.FreeSpinsInfo.Event != "started") || response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished")
	            {
	                if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount > 0)
	                    ApplyFsWin(bonusGroup, firstGroup);
	                else
	                    ApplyBgWin(bonusGroup);
	            }
	            else
	                ApplyFsWin(bonusGroup, firstGroup);
	        }, true);
		}

		public AbstractAction CreateFeatureAction(SpecialSymbolGroup currentBonusGroup, SpecialSymbolGroup firstBonusGroup)
		{
			// The first previous position is taken as the triggering symbol, and the first entity
			// stopped there is the one animated.
			ActivatedSymbolPosition = currentBonusGroup.PreviousPositions[0].Value;
			ActivatedSymbolEntity = ReelsEngine.GetReelStopedEntities(ActivatedSymbolPosition, true).First();

			return new LazyAction(() => CreateFeatureActionInternal(currentBonusGroup, firstBonusGroup));
		}

		protected abstract AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup symbolGroup, SpecialSymbolGroup firstBonusGroup);
	}


}
