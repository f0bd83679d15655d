
namespace Solrivex.Features.Challenges
{
    /// <summary>
    /// Should be implemented in game controller if game want to provide special behaviour for challenge bet indicator during the challenge task start.
    /// </summary>
    public interface IChallengesSlotController
    {
        /// <summary>
        /// Disables bet size displaying in challenge indicator bar. Should be called when begin showing challenge indicator.
        /// </summary>
        /// <param name="force">Force a game to hide the bet and show previous challenge.</param>
        void DisableChallengeBetIndicator(bool force = false);

        /// <summary>
        /// Enables bet size displaying in challenge indicator bar. Should be called when all interactive animation in challenge indicator completed.
        /// </summary>
        /// <param name="force">Overrule bet disabling by controller</param>
        void EnableChallengeBetIndicator(bool force = false);
    }
}
