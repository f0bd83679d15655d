/*
 * Translates Facebook SDK failures (graph response errors, request errors and thrown exceptions)
 * into the common exception types. Request errors are mapped by error code, message text, category
 * and error type. Thrown exceptions are first checked for connectivity message patterns, then by
 * SDK exception type, and anything unmatched is wrapped in the generic common exception.
 */
using System;
using Facebook.Common.Exceptions;
using Xamarin.Facebook;

namespace Facebook.Android
{
	public static class TypeExtensions
	{
		private const string CouldntFindTheUrl = "Couldn't find the URL.";
		private const string CouldntFindTheUrlRus = "URL-адрес не найден";

		/// <summary>
		/// Returns null when the response carries no error, so callers can treat null as success.
		/// </summary>
		public static Exception GetException(this GraphResponse response)
		{
			if (response.Error != null)
			{
				return response.Error.GetException();
			}

			return null;
		}

		public static Exception GetException(this FacebookRequestError error)
		{
			var cetegory = error.GetCategory();
			// Checks run in order, so code 4201 becomes a cancellation even if its message also
			// names an unknown host.
			if (error.ErrorCode == 4201)
				return new FacebookUserCancelledException(error.ErrorMessage);

			if (error.ErrorMessage.Contains("UnknownHostException"))
			{
				return new FacebookNoInternetException(error.ErrorCode.ToString());
			}

			if (cetegory == FacebookRequestError.Category.Other || cetegory == FacebookRequestError.Category.LoginRecoverable
				|| (error.ErrorType != null && error.ErrorType.Equals("OAuthException")))
				return new FacebookUnauthorizedCallException(error.ErrorMessage);

			return new Common.Exceptions.FacebookException(error.ErrorMessage);
		}

		/// <summary>
		/// The URL and connection checks ignore case, but the ERR_ markers must match exactly; a
		/// null message always yields false.
		/// </summary>
		static bool IsNoInternet(Exception ex)
		{
			if (ex is FacebookOperationCanceledException && ex.Message != null)
			{
				if (string.Equals(ex.Message, CouldntFindTheUrl, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
				if (ex.Message.IndexOf("CONNECTION_FAILURE", StringComparison.OrdinalIgnoreCase) != -1)
				{
					return true;
				}
			}

			if (ex is FacebookAuthorizationException)
			{
				if (string.Equals(ex.Message, CouldntFindTheUrlRus, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}

			if (ex.Message != null)
			{
				if (string.Equals(ex.Message, CouldntFindTheUrl, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
				if (ex.Message.IndexOf("connection", StringComparison.OrdinalIgnoreCase) != -1)
				{
					return true;
				}
				if (ex.Message.Contains("ERR_NAME_NOT_RESOLVED"))
				{
					return true;
				}
				if (ex.Message.Contains("ERR_INTERNET_DISCONNECTED"))
				{
					return true;
				}
				if (ex.Message.Contains("ERR_CONNECTION"))
				{
					return true;
				}
			}

			return false;
		}

		public static Exception GetException(this Exception exception)
		{
			if (exception == null)
				return null;
			// Connectivity is tested before the type checks, so a canceled operation whose message
			// mentions a connection failure becomes a no-internet exception, not a cancellation.
			if (IsNoInternet(exception))
			{
				return new FacebookNoInternetException(exception);
			}
			if (exception is FacebookOperationCanceledException)
			{
				return new FacebookUserCancelledException(exception.Message);
			}

			if (exception is FacebookAuthorizationException)
			{
				return new FacebookUnauthorizedCallException(exception.Message);
			}

			return new Common.Exceptions.FacebookException(exception);
		}
	}
}
