/*
 * Adds response decompression to the HTTP pipeline. The handler advertises deflate and gzip in
 * Accept-Encoding. When the response's Content-Encoding names one of them, it swaps the content
 * for a CompressedHttpContent subclass that inflates the original stream through InflateStream as
 * it is copied out. The original content headers are copied onto the replacement, so callers still
 * see them.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Pulse.Zlib;

namespace Solrivex.Network
{
    public class CompressedHttpClientHandler : DelegatingHandler
    {
        public CompressedHttpClientHandler(HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("deflate"));
            request.Headers.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip"));

            var response = await base.SendAsync(request, cancellationToken);

            // Deflate is checked first, so a response listing both encodings is treated as
            // deflate; any other encoding leaves the content untouched.
            if (response.Content.Headers.ContentEncoding.Contains("deflate"))
            {
                var content = new DeflateHttpContent(await response.Content.ReadAsStreamAsync(), response.Content.Headers);
                response.Content = content;
            }
            else
            if (response.Content.Headers.ContentEncoding.Contains("gzip"))
            {
                var content = new GZipHttpContent(await response.Content.ReadAsStreamAsync(), response.Content.Headers);
                response.Content = content;
            }

            return response;
        }
    }

    class DeflateHttpContent : CompressedHttpContent
    {
        /// <summary>
        /// Differs from GZipHttpContent only in the window-bits value passed to InflateStream.
        /// </summary>
        public DeflateHttpContent(Stream stream, System.Net.Http.Headers.HttpContentHeaders headers)
            : base(stream, headers, 15)
        { }
    }

    class GZipHttpContent : CompressedHttpContent
    {
        public GZipHttpContent(Stream stream, System.Net.Http.Headers.HttpContentHeaders headers)
            : base(stream, headers, 31)
        { }
    }

    class CompressedHttpContent : HttpContent
    {
        protected readonly InflateStream CompressedStream;

        protected CompressedHttpContent(Stream stream, int windowBits)
        {
            CompressedStream = new InflateStream(stream, windowBits);
        }

        protected CompressedHttpContent(Stream stream, System.Net.Http.Headers.HttpContentHeaders headers, int windowBits)
            : this(stream, windowBits)
        {
            foreach (var kvp in headers)
            {
                Headers.TryAddWithoutValidation(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Inflation happens while the content is copied to the target stream; nothing is
        /// decompressed before a reader asks for the body.
        /// </summary>
        protected override Task SerializeToStreamAsync(Stream stream, System.Net.TransportContext context)
        {
            return CompressedStream.CopyToAsync(stream);
        }

        /// <summary>
        /// Returns false because the inflated size is unknown until the stream has been read to the
        /// end.
        /// </summary>
        protected override bool TryComputeLength(out long length)
        {
            length = 0;
            return false;
        }

        /// <summary>
        /// Disposes the inflating stream before the base content.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CompressedStream.Dispose();
            base.Dispose(disposing);
        }
    }

}
