/*
 * Checks three engine helpers. Moving a ContentManagerNode to a new parent takes it off the old
 * parent's lookup. The engine's zlib DeflateStream, flushed between writes, still makes one gzip
 * stream that .NET's GZipStream reads back whole. StreamExtension.ToByteArray returns a
 * MemoryStream's bytes from its position up to its length.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using Pulse.Content;
using Xunit;

namespace Solrivex.Tests.Engine
{
    public class ContentAndZlibTests
    {
        // find 56
        [Fact]
        public void ContentNodeMovedToAnotherParentEndsUnderIt()
        {
            var first = new ContentManagerNode("first");
            var second = new ContentManagerNode("second");
            // Built with first as its parent, so first finds it by id until it is moved.
            var node = new ContentManagerNode("node", first);

            node.Parent = second;

            Assert.Same(second, node.Parent);
            Assert.Same(node, second.GetById("node"));
            Assert.Null(first.GetById("node"));
        }

        // find 60
        [Fact]
        public void DeflateStreamFlushedMidwayTakesMoreWrites()
        {
            var packed = new MemoryStream();
            // Under zlib's convention, window bits of 31 (15 plus 16) ask for a gzip wrapper,
            // which is why GZipStream can read the result.
            using (var deflate = new Pulse.Zlib.DeflateStream(packed, Pulse.Zlib.CompressionLevel.Good, 31))
            {
                deflate.Write(Encoding.UTF8.GetBytes("first,"), 0, 6);
                deflate.Flush();
                deflate.Write(Encoding.UTF8.GetBytes("second"), 0, 6);
            }

            // The packed bytes are read only after the using block has disposed the deflate
            // stream, which finishes the gzip stream.
            using (var gzip = new GZipStream(new MemoryStream(packed.ToArray()), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip))
                Assert.Equal("first,second", reader.ReadToEnd());
        }

        // find 93
        [Fact]
        public void MemoryStreamOverAnArrayGivesItsBytesFromThePosition()
        {
            var overArray = new MemoryStream(new byte[] { 1, 2, 3, 4 });
            // With the position at 1, the first byte is skipped, leaving 2, 3, 4.
            overArray.Position = 1;
            Assert.Equal(new byte[] { 2, 3, 4 }, Pulse.StreamExtension.ToByteArray(overArray));

            var grown = new MemoryStream();
            // The write leaves the position at the end, hence the reset. The stream's buffer grows
            // past the three bytes written, yet only those three come back.
            grown.Write(new byte[] { 5, 6, 7 }, 0, 3);
            grown.Position = 0;
            Assert.Equal(new byte[] { 5, 6, 7 }, Pulse.StreamExtension.ToByteArray(grown));
        }
    }
}
