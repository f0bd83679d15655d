/*
 * Patch event named "start_download" that carries only the patch name.
 */
namespace Solrivex.Common
{
    public class StartDownloadPatch : BasePatchEvent
    {
        public StartDownloadPatch(string patchName) :
            base(patchName, "start_download")
        {
        }
    }
}
