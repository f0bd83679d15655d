/*
 * Opens a support page in the browser. It reads a URL template from client properties, with a
 * built-in default, and records a forced silent crash report. It then gathers template values from
 * the support parameters and substitutes them into the template. A blank template stops Open
 * before anything is tracked or opened. ApplyTemplateParams is static and can be used on its own.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public class CustomerSupport : ICustomerSupport
    {
        private readonly IClientProperties _clientProperties;
        private readonly IBrowser _browser;
        private readonly ISupportParams _supportParams;
        private readonly ISilentCrashService _silentCrashService;

        public CustomerSupport(IClientProperties clientProperties, IBrowser browser, ISupportParams supportParams, ISilentCrashService silentCrashService)
        {
            _clientProperties = clientProperties;
            _browser = browser;
            _supportParams = supportParams;
            _silentCrashService = silentCrashService;
        }
        
        public async Task Open()
        {
            var urlPattern = _clientProperties.Get("support.url", "http://support.example/?IDFA={idfa}&user_Id={userId}&appVersion={appVersion}&deviceType={deviceType}&osVersion={osVersion}&platform={platform}&platform_id={platform_id}");
            if(string.IsNullOrWhiteSpace(urlPattern))
                return;
            
            var customException = new Exception("Empty exception sent from support screen");
            _silentCrashService.TrackExceptionForce(customException, true);
            
            var pars = await _supportParams.GetParams().ConfigureAwait(false);

            urlPattern = ApplyTemplateParams(urlPattern, pars);

            _browser.OpenPage(urlPattern);
        }

        public static string ApplyTemplateParams(string urlPattern, IDictionary<string, string> pars)
        {
            // Placeholders are braces around letters, digits or underscores; known ones become the
            // URL-escaped value and unknown ones are removed, e.g. "{userId}" with userId "a b"
            // becomes "a%20b", while "{foo}" with no entry becomes empty.
            MatchCollection matches = Regex.Matches(urlPattern, "{[a-zA-Z0-9_]*}");
            for (int i = 0; i < matches.Count; i++)
            {
                var match = matches[i];
                var value = match.Value.Substring(1, match.Value.Length - 2);
                if (pars.ContainsKey(value))
                {
                    // Replace swaps every occurrence of the placeholder, so a repeated placeholder
                    // is filled in one pass.
                    urlPattern = urlPattern.Replace(match.Value, Uri.EscapeDataString(pars[value]));
                }
                else
                {
                    urlPattern = urlPattern.Replace(match.Value, "");
                }
            }

            return urlPattern;
        }
    }
}
