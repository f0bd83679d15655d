/*
 * Fetches a server's build info as JSON and turns it into display text. SetStage stores one static
 * address shared by all instances, and GetServerInfo reads it, so SetStage has to run first. The
 * injected deserializer reads the response stream into a ServerInfoModel, which
 * GetFormattedServerInfo then renders line by line.
 */
using System;
using Solrivex.Network;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.Dev.DebugServices
{
    public class ServerInfoService : IServerInfoService
    {
        private readonly JsonSerializer _deserializer;
        protected static string serverInfoStageUrl { get; private set; }

        public ServerInfoService(JsonSerializer deserializer)
        {
            _deserializer = deserializer;
        }

        public static void SetStage(string url)
        {
            // The stage name becomes the host's subdomain; calling again overwrites the address
            // for every instance.
            serverInfoStageUrl = $"https://{url}.appspot.com/build.json";
        }

        public async Task<ServerInfoModel> GetServerInfo()
        {
            try
            {
                // The handler unpacks gzip and deflate bodies before the deserializer sees the
                // stream.
                var handler = new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip, };

                using (var client = new HttpClient(handler))
                {
                    var response = await client
                        .SendAsync(new HttpRequestMessage(HttpMethod.Get, serverInfoStageUrl), CancellationToken.None)
                        .ConfigureAwait(false);

                    var responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    var serverInfo = _deserializer.Deserialize<ServerInfoModel>(responseStream);
                    return serverInfo;
                }
            }
            catch (Exception)
            {
            }

            // Any exception ends here with null, which GetFormattedServerInfo turns into a fixed
            // message.
            return null;
        }

        public string GetFormattedServerInfo(ServerInfoModel serverInfo)
        {
            if (serverInfo == null)
                return "No server info";
            
            var formattedInfo = $"Server Branch: *{serverInfo.Branch}* ";
            formattedInfo += $"\nServer Build: *{serverInfo.Build}* ";
            formattedInfo += $"\nServer Commit: *{serverInfo.Commit}* ";
            formattedInfo += $"\nServer GCP: *{serverInfo.Gcp}* ";
            // Only the build URL is written as bracketed label|link markup; the other values are
            // wrapped in asterisks, and gcpVersion is not shown.
            formattedInfo += $"\nServer Build Url: [Jenkins Link|{serverInfo.BuildUrl}] ";
                
            return formattedInfo;
        }
    }
}
