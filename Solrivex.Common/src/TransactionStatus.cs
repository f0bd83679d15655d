/*
 * Three-way transaction result; Success is zero and so the default.
 */
namespace Solrivex.Common
{
	public enum TransactionStatus
	{
		Success,
		Canceled,
		Failed
	}
}
