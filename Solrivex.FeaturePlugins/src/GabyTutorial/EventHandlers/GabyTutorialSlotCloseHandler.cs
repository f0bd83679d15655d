/*
 * Runs when a slot closes. It completes any running slot tutorial operation with VoidType.Value,
 * resumes the tutorial with true if it should still show, and returns an already finished task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.GabyTutorial.EventHandlers
{
    public class GabyTutorialSlotCloseHandler : ITaskFactory
    {
        private readonly IGabyTutorialManager _gabyTutorialManager;

        public GabyTutorialSlotCloseHandler(IGabyTutorialManager gabyTutorialManager)
        {
            _gabyTutorialManager = gabyTutorialManager;
        }

        public Task CreateTask()
        {
            _gabyTutorialManager.CurrentSlotTutorialOperation?.Complete(VoidType.Value);
            if (_gabyTutorialManager.ShouldShowTutorial())
            {
                _gabyTutorialManager.ResumeTutorial(true);
            }
            return System.Threading.Tasks.Task.FromResult(VoidType.Value);
        }
    }
}
