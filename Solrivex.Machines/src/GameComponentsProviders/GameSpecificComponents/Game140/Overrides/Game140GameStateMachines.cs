/*
 * Extends the base game state machine with this game's routing between win-line display, free
 * spins, bonus and scatter states, and with a stop request sent through the game's action system.
 * CreateTransitions keeps the base transitions and then registers extra ones. Each extra
 * transition pairs a source state and a target state with a factory that builds the transition
 * from the source state, the root state and the response holder.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
	using System;
	using Solrivex.Machines.Slots.Common.Footer.Views;
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Fsm;
	using reelengine.pcl;
	using reelengine.pcl.src.GameComponents;
	using reelengine.pcl.src.ReelNetApi;
	using ReelEngine.DefaultGame.GameComponentsProviders;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.GameStateMachine.Events;
	using ReelEngine.GameStateMachine.Transitions;
	using ReelEngine.GameStateMachine.Transitions.Infra;
	using ReelEngine.NetAPI;

	internal class Game140GameStateMachines<TResponse> : GameStateMachine<TResponse>
		where TResponse : ISpinResponse
	{
		public Game140GameStateMachines(
			ServiceContainer container,
			Game game,
			IFramePulse pulse,
			IResponseProvider<TResponse> responseProvider,
			IConnectionMonitor connectionMonitor)
			: base(container, game, pulse, responseProvider, connectionMonitor)
		{
		}

		protected override void CreateTransitions()
		{
			// The base transitions are created first, and every call below adds to that set.
			base.CreateTransitions();
			// This recovery path leads from InitCompleted into FreeSpinsCompletion and is built as
			// a custom free-spins recovery transition.
			this.CreateTransition(this.InitCompleted, this.FreeSpinsCompletion, (t, r) => new InitToCustomFreeSpinsRecovery<TResponse>(t, this.RootState, r));
			this.CreateTransition(this.EndAnimation, this.BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.ShortWinLines, this.FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.EndAnimation, this.EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.EndAnimation, this.ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.EndBonus, this.FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.EndBonus, this.EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.ReBuyFreeSpinsPopup, this.BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, this.RootState, r));
			this.CreateTransition(this.EndScatter, this.FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.EndScatter, this.EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, this.RootState, r));
			// This transition moves from BeginFreeSpins to FreeSpins only when the response's
			// free-spins event is "added"; see Game140StopToAddedFreeSpins for the full test.
			this.CreateTransition(this.BeginFreeSpins, this.FreeSpins, (t, r) => new Game140StopToAddedFreeSpins<TResponse>(t, this.RootState, r));
			
			// Five transition classes are registered on the same EndAnimation to ShortWinLines
			// pair: bonus start, auto spin, free spins, free-spin start and free-spin end.
			this.CreateTransition(this.EndAnimation, this.ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, this.RootState, r));
			// ISpinParams is looked up from the container each time this factory runs, not once
			// when the machine is built; the same holds for the regular-spin and auto-spin
			// factories below.
			this.CreateTransition(this.EndAnimation, this.ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, this.RootState, r, this._container.GetService<ISpinParams>()));
			this.CreateTransition(this.EndAnimation, this.ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.EndAnimation, this.ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.EndAnimation, this.ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, this.RootState, r));
			
			// From ShortWinLines the machine can continue to regular, auto or free spins, start or
			// end free spins, or begin a bonus or scatter round.
			this.CreateTransition(this.ShortWinLines, this.RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, this.RootState, r, this._container.GetService<ISpinParams>()));
			this.CreateTransition(this.ShortWinLines, this.AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, this.RootState, r, this._container.GetService<ISpinParams>()));
			this.CreateTransition(this.ShortWinLines, this.FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, this.RootState, r));
			
			this.CreateTransition(this.ShortWinLines, this.BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.ShortWinLines, this.EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.ShortWinLines, this.BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, this.RootState, r));
			this.CreateTransition(this.ShortWinLines, this.BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, this.RootState, r));
		}

		public override void DoStop()
		{
			// The StopEvent is posted from an action that the game runs, not directly from the
			// caller. The sequence first posts the event and then stops its own activator.
			var activator = new ActionActivator(this._game);
			activator.Action = new SequenceAction(new[]
			{
				new FuncIntervalAction(() => this.PostEvent(new StopEvent()), true),
				new FuncIntervalAction(() => 
					{
						// The null check makes the cleanup run at most once, and clearing the
						// captured local drops the reference to the activator once it is stopped.
						if (activator != null)
						{
							activator.Stop();
							activator = null;
						}	
					}, true)
			});
			activator.Start();
		}
	}
}
