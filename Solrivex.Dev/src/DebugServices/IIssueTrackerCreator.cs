/*
 * Declares an asynchronous call that files an IssueModel and returns a string result.
 */
using System.Threading.Tasks;

namespace Solrivex.Dev.DebugServices
{
    public  interface IIssueTrackerCreator
    {
        Task<string> CreateIssue(IssueModel newIssue);
    }
}
