using System.Linq;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class MakeRequestToAccelerate<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
	{
		public MakeRequestToAccelerate(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{
		}

		/// <summary>
		/// Example: no free-spin info with groups of type "wild" passes; no free-spin info with a
		/// "madRespin" group fails; free-spin info named "freeFrozen" passes whatever its groups
		/// hold.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			// A null or empty SpecialSymbolGroups list counts as no respin.
			return (re.Response.FreeSpinsInfo == null &&
			   (re.Response.SpecialSymbolGroups == null || re.Response.SpecialSymbolGroups.All(x => !x.Type.Equals("madRespin")))) ||
			   (re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Name == "freeFrozen");
		}
	}
}
