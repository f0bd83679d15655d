/*
 * Uploads a stream of formatted events to the configured service URL as a gzip-compressed file
 * inside a multipart form. UploadEvents layers exception handling and retries around the actual
 * POST. Any failure that gets through is rethrown as EventsSendException, with the URL in its
 * message. Each attempt creates its own HttpClient with the configured timeout and adds a random
 * token header and a client-info header carrying the OS name and version. A non-success status
 * becomes a ServerException, which the retry layer can repeat. Device info for the header is
 * fetched once and cached.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Zlib;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	/// <summary>
	/// ClientEventsTracker catches this type specifically to put a failed batch back into storage,
	/// so upload failures must surface as it.
	/// </summary>
	public class EventsSendException : Exception
	{
		public EventsSendException(Exception e) : base(e.Message, e)
		{

		}

		public EventsSendException(string message, Exception e) : base(message, e)
		{

		}

		public EventsSendException(string message) : base(message)
		{
		}
	}

	public class ClientEventsSender
	{
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ClientEventsSender));

        /// <summary>
        /// The alphabet used for the random padding around the token marker.
        /// </summary>
        private const string Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        private const string SolrivexTokenPart = "TOKENPART";
        /// <summary>
        /// The number of random characters around the marker, so every token is the marker plus 24
        /// characters.
        /// </summary>
        private const int SolrivexTokenSize = 24;

        private readonly IClientEventsTrackerSettings _settings;
	    private readonly IExceptionHandlerFacade _exceptionHandler;
	    private readonly IDeviceInfoProvider _deviceInfo;
	    private DeviceAuthorizationInfo _info;

        public ClientEventsSender(IClientEventsTrackerSettings settings, IExceptionHandlerFacade exceptionHandler, IDeviceInfoProvider deviceInfo)
	    {
	        _settings = settings;
	        _exceptionHandler = exceptionHandler;
	        _deviceInfo = deviceInfo;
	    }

	    public async Task UploadEvents(Stream eventsStream)
	    {
	        try {
	            // Each retry wrapper repeats the call once when its exception comes back, then lets
	            // it through.
	            await FuncEx.Do(FuncEx.Make<VoidType>(() => UploadEventsInternal(eventsStream))
	                .Wrap(_exceptionHandler.NoInternet)
	                .Wrap(RetryWhenException<NoInternetException>)
	                .Wrap(RetryWhenException<ServerException>)).ConfigureAwait(false);
	        } catch (Exception e)
	        {
	            // Every failure, including one a retry layer let through, is converted here so
	            // callers need to handle only one exception type.
	            throw new EventsSendException($"Send to {_settings.ServiceUrl}: {e.Message}", e);
	        }
	    }

		/// <summary>
		/// Catches only TException. Any other exception passes through this layer untouched, and
		/// the second call is not guarded.
		/// </summary>
		private async Task<VoidType> RetryWhenException<TException>(Func<Task<VoidType>> func)
			where TException : Exception
		{
			try
			{
				return await func().ConfigureAwait(false);
			}
			catch (TException e)
			{
                Log.Warn($"Retrying {typeof(TException).Name}: {e.Message}", e);
                // Retries once; a second failure is passed to the caller.
                return await func().ConfigureAwait(false);
			}
		}

		/// <summary>
		/// A new client is created and disposed on each attempt, so the headers below are set once
		/// per request.
		/// </summary>
		private async Task<VoidType> UploadEventsInternal(Stream eventsStream)
		{
			using (var httpClient = new HttpClient
			{
				Timeout = _settings.UploadTimeout
			})
			{
				// Rebuilding the content on each attempt makes a retry resend the whole batch,
				// because GetInnerContent rewinds the stream first.
				var content = await GetRequestContent(eventsStream).ConfigureAwait(false);

                var osVersion = await GetOsVersion().ConfigureAwait(false);
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("X-Solrivex-Token", GenerateSolrivexToken());
                // Quote characters are stripped from the OS string before it goes into the header
                // value.
                osVersion = osVersion.Replace("\"", String.Empty).Replace("'", String.Empty);
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("X-Client-Info", osVersion);
				var resp = await httpClient.PostAsync(_settings.ServiceUrl, content).ConfigureAwait(false);
				if (!resp.IsSuccessStatusCode)
				{
					var msg = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
					// The response body is included in the message so the server's reason appears
					// in the logs and in the wrapping EventsSendException.
					throw new ServerException($"Response status code does not indicate success: {resp.StatusCode} ({msg})");
				}
			}
			return VoidType.Value;
		}

		private async Task<HttpContent> GetRequestContent(Stream eventsStream)
		{
			// Uses local time in month-day-two-digit-year order, with the hour not zero-padded.
			var filename = $"{DateTime.Now:MM-dd-yy_H-mm-ss}.csv";

			var content = new MultipartFormDataContent().TrimBoundary();
		    var httpContent = await GetInnerContent(eventsStream).ConfigureAwait(false);
		    var streamConetnt = httpContent	.WithName("file").WithFileName(filename);
			content.Add(streamConetnt, "file", filename);
			return content;
		}

		private async Task<HttpContent> GetInnerContent(Stream eventsStream)
		{
			// Rewinding means a stream that was already read, or sent on a previous attempt, is
			// sent again from the start. This requires a seekable stream.
			eventsStream.Seek(0, SeekOrigin.Begin);
			using (var memStream = new MemoryStream())
			{
			    // In zlib's convention, 31 selects a 15-bit window with a gzip wrapper, which
			    // matches the gzip headers set below.
			    using (var deflateStream = new DeflateStream(memStream, CompressionLevel.Good, 31))
			    {
			        await eventsStream.CopyToAsync(deflateStream).ConfigureAwait(false);
			    }
			    // The deflate stream must be disposed first so all compressed bytes are flushed
			    // into memStream. ToArray still returns the data after that stream is closed.
			    var content = new ByteArrayContent(memStream.ToArray());
				content.Headers.ContentEncoding.Add("gzip");
				content.Headers.ContentType = new MediaTypeHeaderValue("application/gzip");
				Log.Info($"Stream compressed to {content.Headers.ContentLength} bytes");
				return content;
			}
		}

		private async Task<string> GetOsVersion()
	    {
	        if (_info == null)
	        {
	            _info = await _deviceInfo.GetDeviceInfo().ConfigureAwait(false);
	        }
	        return $"{_info.Os} {_info.OsVersion}";
	    }
        
        /// <summary>
        /// Places the fixed marker at a random offset among random characters. For example,
        /// startLen 5 gives 5 random characters, then the marker, then 19 random characters.
        /// </summary>
        private static string GenerateSolrivexToken()
        {
            var random = new Random();

            // Next(15) returns 0 to 14, so at least 10 random characters always follow the marker.
            var startLen = random.Next(SolrivexTokenSize - SolrivexTokenPart.Length);
            var endLen = SolrivexTokenSize - startLen;

            return GenerateString(startLen) + SolrivexTokenPart + GenerateString(endLen);
        }

        private static string GenerateString(int length)
        {
            var random = new Random();
            return new string(Enumerable.Repeat(Chars, length)
                .Select(s => s[random.Next(s.Length)]).ToArray());
        }
    }
}
