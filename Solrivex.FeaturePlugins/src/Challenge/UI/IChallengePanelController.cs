using Solrivex.Common.Controllers;

namespace Solrivex.FeaturePlugins.Challenge.UI {
    /// <summary>
    /// Declares the challenge panel controller as an IController. It exposes its ChallengePanel,
    /// two animation flags and a spin check, and can enable the indicator or disable it for three
    /// reasons, each disable taking a force flag.
    /// </summary>
    public interface IChallengePanelController : IController {
        ChallengePanel ChallengeView {
            get;
        }

        bool WinAnimationCompleted { get; }

        bool ProgressAnimationActive { get; }

        void EnableIndicator();

        void DisableIndicatorSmallBet(bool force);
        void DisableIndicatorWrongSlot(bool force);

        void DisableIndicatorWithoutReason(bool force);
        bool IsSpinInProgress();
    }
}
