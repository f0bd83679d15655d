/*
 * Declares fetching server build info asynchronously and rendering a given ServerInfoModel as
 * text.
 */
using System.Threading.Tasks;

namespace Solrivex.Dev.DebugServices
{
    public interface IServerInfoService
    {
        Task<ServerInfoModel> GetServerInfo();
        string GetFormattedServerInfo(ServerInfoModel model);
    }
}
