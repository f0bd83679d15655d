/*
 * Runs the social friends refresh as an operation that completes or faults together with the task
 * the refresher returns.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
	public class InitFriendsSocialOperation : AsyncOperationBase
	{
		private readonly IFriendsRefresher _friendsRefresher;

		public InitFriendsSocialOperation(IOperationContext context, IFriendsRefresher friendsRefresher) : base(context)
		{
			_friendsRefresher = friendsRefresher;
		}

		protected override Task InternalExecute() => _friendsRefresher.RefreshFriendsSocial();
	}
}
