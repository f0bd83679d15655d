/*
 * Decodes an image from a stream, with or without decoding options.
 */
using System.IO;
using Pulse.Images;

namespace Pulse.Media;

public interface IImageProvider
{
	Image Decode(Stream stream, ImageOption option);

	Image Decode(Stream stream);
}
