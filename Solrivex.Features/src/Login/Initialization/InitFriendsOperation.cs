/*
 * Refreshes the friends list through the friends refresher during startup.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
	public class InitFriendsOperation : AsyncOperationBase
	{
		private readonly IFriendsRefresher _friendsRefresher;
		private readonly IAuthorizationHolder _authorizationHolder;

		public InitFriendsOperation(IOperationContext context, IFriendsRefresher friendsRefresher, IAuthorizationHolder authorizationHolder) : base(context)
		{
			_friendsRefresher = friendsRefresher;
			_authorizationHolder = authorizationHolder;
		}

		/// <summary>
		/// The refresher's task is returned without awaiting, so this operation completes or faults
		/// exactly when that task does.
		/// </summary>
		protected override Task InternalExecute() => _friendsRefresher.RefreshFriends();
	}
}
