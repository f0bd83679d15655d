/*
 * Extension methods for building multipart form bodies: each part gets a form-data
 * Content-Disposition with a quoted name or filename parameter, and the whole body's boundary can
 * have its quotes stripped.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace Solrivex.Common
{
    public static class MultipartEx
    {
        public static HttpContent WithName(this HttpContent self, string name)
        {
            // A form-data disposition is created only when none exists, so WithName and
            // WithFileName can be called in either order on the same part.
            if (self.Headers.ContentDisposition == null)
                self.Headers.ContentDisposition = ContentDispositionHeaderValue.Parse("form-data");
            self.Headers.ContentDisposition.Parameters.Add(
                new NameValueHeaderValue("name", string.Format("\"{0}\"", name)));

            return self;
        }

        public static HttpContent WithFileName(this HttpContent self, string file)
        {
            if (self.Headers.ContentDisposition == null)
                self.Headers.ContentDisposition = ContentDispositionHeaderValue.Parse("form-data");
            self.Headers.ContentDisposition.Parameters.Add(
                new NameValueHeaderValue("filename", string.Format("\"{0}\"", file)));

            return self;
        }

        public static MultipartFormDataContent TrimBoundary(this MultipartFormDataContent self)
        {
            // For a boundary stored as "abc" with quotes this leaves abc; Trim removes every
            // leading and trailing quote character.
            foreach (var headerValue in self.Headers.ContentType.Parameters)
            {
                if (headerValue.Name == "boundary")
                    headerValue.Value = headerValue.Value.Trim('"');
            }
            return self;
        }
    }
}
