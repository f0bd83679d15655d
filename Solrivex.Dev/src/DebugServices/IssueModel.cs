/*
 * Holds the fields gathered for one issue report: platform, build and version strings, a log, a
 * screenshot, an environment, a description, a title, a client branch and component names.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;

namespace Solrivex.Dev.DebugServices
{
    public class IssueModel
    {
        public string Platform { get; set; }
        public string Build { get; set; }
        public string ClientVersion { get; set; }
        public string ServerVersion { get; set; }
        public string ServerVersionShort { get; set; }
        public string Log { get; set; }
        public ScreenShot ScreenShot { get; set; }
        public string Environment { get; set; }
        public string Description { get; set; }
        public string IssueTitle { get; set; }
        public string ClientBranch { get; set; }
        public List<string> Components { get; set; }

        public IssueModel()
        {
            // Every new model starts with the single component "QA"; callers can add to the list
            // or replace it.
            Components = new List<string> { "QA" };
        }
    }
}
