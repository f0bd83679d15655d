/*
 * Declares an asynchronous producer of a filled-in IssueModel that takes no input.
 */
using System.Threading.Tasks;

namespace Solrivex.Dev.DebugServices
{
    public interface IIssueModelGenerator
    {
        Task<IssueModel> GenerateIssueModel();
    }
}
