namespace Solrivex.Network.Api.Slots.Dto
{
	using Solrivex.Network.Api.Common.Dto;
	using Newtonsoft.Json;
	
	/// <summary>
	/// Pairs a parlay state with a piggy prize state.
	/// </summary>
	public class UserParlayInfo
	{
		/// <summary>
		/// The fully qualified name binds State to the Common.Dto UserParlayState type regardless
		/// of other names in scope.
		/// </summary>
		[JsonProperty("state")]
		public global::Solrivex.Network.Api.Common.Dto.UserParlayState State;
		[JsonProperty("prize")]
		public UserPiggyPrizeState Prize;
	}
}
