/*
 * Implements IFbLogger with methods that all return at once and record nothing, so code can hold
 * an IFbLogger without sending any events.
 */
namespace Facebook.Common
{
    public class FbLoggerStub : IFbLogger
    {
        /// <summary>
        /// Dispose has no effect, so calling it repeatedly or using the object afterwards changes
        /// nothing.
        /// </summary>
        public void Dispose() {}
        public void ActivateApp() {}
        public void DeactivateApp() {}
        /// <summary>
        /// Declares no default for contentId; calls through IFbLogger still get the interface
        /// default, but calls on this class type must pass it.
        /// </summary>
        public void LogContent(string type, string contentId) {}
        public void LogLevel(int level) {}
        public void LogPurchaseInitiated(double sum, string currency, string type, string contentId) {}
        public void LogPurchase(double sum, string currency, string type, string contentId) {}
        public void LogPurchaseCanceled(double sum, string currency, string type, string contentId, string cancelReason) {}
        public void LogRegistrationCompleted(string registrationType) {}
        public void LogSharing(string objectParamName, string giftToken) {}
        public void LogAchievement(string contentType, string contentId) {}
        public void LogInvite(string contentType, string contentId, int count) {}
    }
}
