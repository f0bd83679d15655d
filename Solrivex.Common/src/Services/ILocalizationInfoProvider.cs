/*
 * Exposes information about the current locale.
 */
namespace Solrivex.Common.Services
{
    public interface ILocalizationInfoProvider
    {
        LocaleInfo CurrentLocale { get; }
    }
}
