using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.CelebrateWithFriends;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Initialization
{
    /// <summary>
    /// Loads the friend gifts at start; the service does nothing while the feature is off.
    /// </summary>
    public class InitCelebrateWithFriendsOperation : AsyncOperationBase
    {
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public InitCelebrateWithFriendsOperation(IOperationContext context, ICelebrateWithFriendsService celebrateWithFriendsService) : base(context)
        {
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override Task InternalExecute()
        {
            return _celebrateWithFriendsService.RefreshGifts(true, false);
        }
    }
}
