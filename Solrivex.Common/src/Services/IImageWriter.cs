/*
 * Writes a screenshot as an image, either asynchronously to a file path or to a returned stream.
 */
using System.IO;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public interface IImageWriter
    {
        Task WriteImage(string path, ScreenShot screenShot);
        Stream WriteImageToStream(ScreenShot screenShot);
    }
}
