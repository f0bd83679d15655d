/*
 * Builds the transition table for one game's state machine on top of a shared generic base. The
 * constructor only forwards its dependencies to the base, and the single override registers moves
 * between the base's named states. Each move is paired with a factory lambda that takes its two
 * arguments and builds a transition object bound to RootState. The table covers start-up and
 * recovery, the spin cycle from acceleration to stop and animation, and the win-line display. It
 * also covers the bonus, scatter, free-spin, gamble, collapse and respin branches. Several
 * factories resolve ISpinParams from the shared container at the moment they run.
 */
using Pulse;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameStateMachine.Transitions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.GameStateMachine
{
	/// <summary>
	/// Adds no fields or state of its own. What sets it apart from the base is the choice of
	/// transitions in CreateTransitions, including the game-specific Game136StopToBeginBonus used
	/// for the move from EndAnimation to BeginBonus.
	/// </summary>
	public class Game136GameStateMachine<TResponse> : GameStateMachine<TResponse>
		where TResponse : ISpinResponse
	{
		/// <summary>
		/// Passes every argument unchanged to the base constructor and does no work itself, so any
		/// set-up order belongs to the base.
		/// </summary>
		public Game136GameStateMachine
		(
			ServiceContainer container, 
			Game game, 
			IFramePulse pulse, 
			IResponseProvider<TResponse> responseProvider,
			IConnectionMonitor connectionMonitor,
			List<string> shortWinLinesGroupNames
		) : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
		{
		}

		/// <summary>
		/// Each call names a source state, a target state and a factory whose two arguments go
		/// straight into the transition's constructor along with RootState. Because the factories
		/// are lambdas, the transition object and any service it resolves are created only when a
		/// factory is invoked, not while this method runs.
		/// </summary>
		protected override void CreateTransitions()
		{
			// Init has one outgoing entry here, to InitCompleted. InitCompleted then fans out to
			// Scatter, Idle, FreeSpinsCompletion or Bonus, and the InitTo transition classes carry
			// the choice between them.
			CreateTransition(Init, InitCompleted, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

			CreateTransition(InitCompleted, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
			CreateTransition(InitCompleted, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
			// Free-spin recovery takes two registered steps: InitCompleted goes to
			// FreeSpinsCompletion, and only from there does ResumeTransition lead to
			// FreeSpinsRecovery, which later enters Accelerate.
			CreateTransition(InitCompleted, FreeSpinsCompletion, (s, r) => new InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
			CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
			CreateTransition(InitCompleted, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));

			// Idle uses the same SpinTransition to reach Accelerate as RegularSpins does further
			// down.
			CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
			CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));

			// Traced through the table, a spin runs Accelerate, then WaitRequest and
			// WaitAccelerationComplete, or Accelerate straight to WaitAccelerationComplete. It
			// continues through VerifyBalance, Stopping, optionally ImmediatelyStop, Stop,
			// Animation and EndAnimation. BeginRespin joins this pipeline at Accelerate.
			CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
			CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
			CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
			// The only factory here that receives _container itself rather than a service already
			// resolved from it.
			CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
			CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

			// Stopping reaches Stop either directly or by way of ImmediatelyStop. Entering
			// ImmediatelyStop uses StopTransition, while both routes into Stop use a repost.
			CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
			CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
			CreateTransition(Animation, EndAnimation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

			// After animation, RegularSpins is reached directly. EndAnimation has four entries
			// that all target ShortWinLines, differing only in transition class (auto spin, free
			// spins, begin free spin, begin bonus). ShortWinLines then has matching exits to
			// RegularSpins, AutoSpins, FreeSpins, BeginBonus and BeginFreeSpins.
			CreateTransition(EndAnimation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
			// ISpinParams is fetched from the container each time this factory runs. Every
			// StopToAutoSpin and ShortToRegular factory in this method does the same lookup.
			CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
			CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
			CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
			CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
			CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(ShortWinLines, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
			CreateTransition(ShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));

			// Direct exits from EndAnimation that skip ShortWinLines. BeginBonus is reached here
			// through the game-specific Game136StopToBeginBonus, while the route through
			// ShortWinLines uses the generic StopToBeginBonus.
			CreateTransition(EndAnimation, EndFreeSpins, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(EndAnimation, BeginBonus, (s, r) => new Game136StopToBeginBonus<TResponse>(s, RootState, r));
			CreateTransition(EndAnimation, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
			CreateTransition(EndAnimation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));

			// A bonus runs BeginBonus, Bonus, EndBonus by reposts. EndBonus then branches to
			// regular spins, auto spins, free spins, the start or end of free spins, or a scatter.
			CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
			CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
			CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));

			// When free spins end, the flow passes through a popup and then either starts a gamble
			// or offers a rebuy. The rebuy popup leads to RegularSpins, AutoSpins or
			// BeginFreeSpins, and BeginFreeSpins reaches FreeSpins through its own popup.
			CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
			CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
			CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
			CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
			CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
			CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));

			// RegularSpins can start a spin or a gamble. StartGamble leaves to Scatter or back to
			// RegularSpins.
			CreateTransition(RegularSpins, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
			CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
			CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
			CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
			// FreeSpins, FreeSpinsRecovery and AutoSpins enter Accelerate by repost, unlike Idle
			// and RegularSpins, which use SpinTransition.
			CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			// A scatter runs BeginScatter, Scatter, EndScatter by reposts. EndScatter then
			// branches to a bonus, regular or auto spins, free spins, or the end of free spins.
			CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
			CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
			CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
			CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

			// Stop to ShortWinLines is registered here with StopToBeginRespinTransition and again
			// below with StopToShiftingCollapse. ShortWinLines likewise has exits to BeginRespin
			// and BeginCollapseState, and the paired entries differ only in transition class.
			CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
			CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));

			// Collapses run BeginCollapseState, CollapseState, EndCollapseState.
			// EndCollapseToBeginCollapse can send EndCollapseState back to BeginCollapseState, so
			// a chain of collapses repeats these three states until another exit is taken.
			CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
			CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
			CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
			CreateTransition(Stop, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
			CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
			// EndCollapseState has six entries targeting Animation, each with a different
			// transition class, plus exits to BeginFreeSpins and Final. The same set is repeated
			// for Respin below.
			CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
			CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
			CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));

			// Respin mirrors the exits of EndCollapseState. It can also loop to BeginRespin, which
			// re-enters the spin pipeline at Accelerate.
			CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
			CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
			CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
			CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
			CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
			CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
			CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));
		}
	}
}
