/*
 * A BinaryReader that also carries the resource being read and its manager, so type readers can
 * resolve related resources. It leaves the stream open, and the stream's opener closes it.
 */
using System.IO;
using System.Text;

namespace Pulse.Content
{
	public class ContentReader : BinaryReader
	{
		public readonly ResourceInfo ResourceInfo;

		public readonly AbstractContentManager ContentManager;

		public ContentReader(Stream st, ResourceInfo resourceInfo, AbstractContentManager manager)
			: base(st, Encoding.UTF8, leaveOpen: true)
		{
			ContentManager = manager;
			ResourceInfo = resourceInfo;
		}
	}
}
