/*
 * Tutorial manager contract that reports enabled flags and lists steps by location or completion.
 * It moves through steps with NextStep and FinishStep, and lets callers suspend the tutorial,
 * resume it and await the resumption.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.GabyTutorial.Slots;

namespace Solrivex.FeaturePlugins.GabyTutorial
{
    public interface IGabyTutorialManager
    {
        bool Enabled { get; }
        bool ForceEnabled { get; }
        GabyTutorialSlotOperation CurrentSlotTutorialOperation { get; set; }

        void SuspendTutorial();
        void ResumeTutorial(bool resume);
        Task<bool> WaitTutorialResuming();

        Task Initialize();

        bool ShouldShowTutorial();
        List<GabyTutorialStep> GetStepsByLocation(string location);
        /// <summary>
        /// Because the parameter uses params, callers can pass any number of locations, such as
        /// ("lobby", "slot").
        /// </summary>
        List<GabyTutorialStep> GetUncompletedStepsForLocations(params string[] locations);
        List<GabyTutorialStep> GetCompletedSteps();
        GabyTutorialStep GetCurrentTutorialStep();
        Task<GabyTutorialStep> NextStep();
        Task FinishStep();

        Task ResetCompletedSteps();
    }
}
