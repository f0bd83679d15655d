/*
 * Crash report data: trace, description and attachment bytes, user id, contact and the causing
 * exception.
 */
using System;

namespace Solrivex.Common
{
  public interface ICrashModel
  {
	string Trace { get; }
	byte[] Description { get; }
	byte[] Attachment { get; }
	string UserId { get; }
	string Contact { get; }
	Exception CauseException { get; }
  }
}
