/*
 * A flow step registered as "InitUserProfile" that asks the profile service for the local user
 * profile and drops the result.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;

namespace Solrivex.Features.Profile.Actions
{
    [FlowAction("InitUserProfile")]
    public class InitUserProfileAction : IFlowAction
    {
        private readonly IProfileService _profileService;

        public InitUserProfileAction(IProfileService profileService)
        {
            _profileService = profileService;
        }

        /// <summary>
        /// The flow resumes only after the profile request finishes, and a failed request surfaces
        /// from this task.
        /// </summary>
        public async Task Execute(IExecutionEnvironment environment)
        {
            // profile asking 
            await _profileService.GetLocalUserProfile().ConfigureAwait(false);
        }
    }
}
