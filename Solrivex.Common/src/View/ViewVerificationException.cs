/*
 * Exception with no extra data; its three constructors pass an optional message and inner
 * exception straight to Exception.
 */
using System;

namespace Solrivex.Common.View
{
	public class ViewVerificationException : Exception
	{
		public ViewVerificationException()
		{
		}

		public ViewVerificationException(string message) : base(message)
		{
		}

		public ViewVerificationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
