/*
 * Disposable logging contract for app events: activation, content views, levels, purchases,
 * registration, sharing, achievements and invites; FbLoggerStub implements every member as a
 * no-op.
 */
using System;

namespace Facebook.Common
{
	public interface IFbLogger : IDisposable
	{
		void ActivateApp();
		void DeactivateApp();
		void LogContent (string type, string contentId = "");
		void LogLevel (int level);
		void LogPurchaseInitiated (double sum, string currency, string type, string contentId);
		void LogPurchase (double sum, string currency, string type, string contentId);
		/// <summary>
		/// Takes the purchase arguments plus a cancel reason; FbLoggerConstants holds a matching
		/// event name and parameter key.
		/// </summary>
		void LogPurchaseCanceled (double sum, string currency, string type, string contentId, string cancelReason);
		void LogRegistrationCompleted (string registrationType);
		void LogSharing (string objectParamName, string giftToken);
        void LogAchievement(string contentType, string contentId);
        void LogInvite(string contentType, string contentId, int count);
    }
}
