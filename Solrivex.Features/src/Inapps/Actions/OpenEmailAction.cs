/*
 * Opens a mailto link built from the in-app's email parameter after applying support template
 * values. The text between the subject and body markers is URL-escaped. If encoding throws, a
 * warning is logged and the link opens with the unencoded text.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;
    using MetroLog;
    using UI;

    public class OpenEmailAction : InAppHandlerAction
    {
        private readonly ISupportParams _supportParams;
        private readonly IBrowser _browser;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(OpenEmailAction));

        public OpenEmailAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IBrowser browser, ISupportParams supportParams) : base(inapp, parentActionDescription, analytics)
        {
            _browser = browser;
            _supportParams = supportParams;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // Throws KeyNotFoundException when the email parameter is absent.
            string email = InApp.ExtractParameters()["email"];
            email = CustomerSupport.ApplyTemplateParams(email, await _supportParams.GetParams().ConfigureAwait(false));
            try
            {
                email = EncodeSubjectAndBody(email);
            }
            catch (Exception e)
            {
                Log.Warn($"Error encoding email link {email}", e);
            }

            _browser.OpenPage("mailto:" + email);
        }

        private static string EncodeSubjectAndBody(string email)
        {
            Match match = Regex.Match(email, "(.*)(\\?(?:subject=|body=))(.*)(\\&(?:subject=|body=))(.+)?");
            if (match.Success && match.Groups.Count > 1)
            {
                email = match.Groups[1].Value;
                for (int i = 2; i < match.Groups.Count; i++)
                {
                    Group group = match.Groups[i];
                    // Marker groups are appended as they are and all other groups are escaped. An
                    // unmatched optional last group has an empty value and adds nothing.
                    if (group.Value.Contains("subject=") || group.Value.Contains("body="))
                    {
                        email += group.Value;
                    }
                    else
                    {
                        email += Uri.EscapeDataString(group.Value);
                    }
                }
            }

            return email;
        }
    }
}
