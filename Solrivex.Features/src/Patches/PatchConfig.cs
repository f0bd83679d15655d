/*
 * Loads the patch list from a file on the local file system. A missing file yields a config with
 * an empty files list; otherwise the file is opened for reading and its stream is deserialized
 * into a PatchConfig.
 */
using System.Collections.Generic;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network;

namespace Solrivex.Features.Patches
{
    public class PatchConfig
    {
        public List<PatchItemConfig> files;

        public static PatchConfig FromFile(ILocalFileSystem fileSystem, string path)
        {
            var file = fileSystem.GetFile(path);
            
            if (!file.Exists)
                return new PatchConfig { files = new List<PatchItemConfig>() };
    
            using (var stream = file.Open(OpenFileMode.OpenOrCreate, FileAccessMode.Read))
            {
                var serializer = new JsonSerializer();
                return serializer.Deserialize<PatchConfig>(stream);
            }
        }
    }
}
