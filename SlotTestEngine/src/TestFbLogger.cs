/*
 * Satisfies IFbLogger with methods that are all empty, so no app activation, content, level,
 * purchase, registration, sharing, achievement or invite event is logged anywhere.
 */
using Facebook.Common;

namespace SlotTestEngine
{
    /// <summary>
    /// Public, unlike the other test services here. Any caller can use it in place of a real
    /// logger, since none of its methods has an effect.
    /// </summary>
    public class TestFbLogger : IFbLogger
    {
        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        public void ActivateApp()
        {
        }

        public void DeactivateApp()
        {
        }

        public void LogContent(string type, string contentId)
        {
        }

        public void LogLevel(int level)
        {
        }

        public void LogPurchaseInitiated(double sum, string currency, string type, string contentId)
        {
        }

        public void LogPurchase(double sum, string currency, string type, string contentId)
        {
        }

        public void LogPurchaseCanceled(double sum, string currency, string type, string contentId, string cancelReason)
        {
        }

        public void LogRegistrationCompleted(string registrationType)
        {
        }

        public void LogSharing(string objectParamName, string giftToken)
        {
        }

        public void LogAchievement(string contentType, string contentId)
        {
        }

        public void LogInvite(string contentType, string contentId, int count)
        {
        }
    }
}
