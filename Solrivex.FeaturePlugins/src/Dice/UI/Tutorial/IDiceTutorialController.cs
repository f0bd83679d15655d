/*
 * Declares three async tutorial calls: try to start, show the current step, and promote to the
 * next step.
 */
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Dice.UI.Tutorial {
    public interface IDiceTutorialController {
        Task TryToStartTutorial();
        Task TryToShowCurrentTutorialStep();
        Task TryToPromoteToNextTutorialStep();
    }
}
