/*
 * Reads and saves the current locale, and reports whether a stored locale exists.
 */
namespace Solrivex.Common
{
	public interface ILocaleHolder
	{
		string GetCurrentLocale();
		bool HasStoredLocale { get; }
		void SaveCurrentLocale(string locale);
	}
}
