/*
 * Reports a fixed English locale ("en", "English") as current; each provider holds one LocaleInfo
 * instance and returns it on every call.
 */
namespace Solrivex.Common.Services
{
    public class LocaleInfo
    {
        public LocaleInfo(string code, string name)
        {
            Code = code;
            Name = name;
        }

        public string Code { get; private set; }
        public string Name { get; private set; }
    }

    public class LocalizationInfoProvider : ILocalizationInfoProvider
    {
        private readonly LocaleInfo _localeEn = new LocaleInfo("en", "English");

        public LocaleInfo CurrentLocale => _localeEn;
    }
}
