/*
 * A response body as a stream, together with its MIME type.
 */
using System.IO;
using System.Net.Http;

namespace LanlaLix
{
    public class HttpResponse
    {
        public Stream Data { get; set; }
        public string MimeType { get; set; }
    }
}
