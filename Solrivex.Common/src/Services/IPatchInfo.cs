/*
 * Stores one patch as a hash, config and path, with a presence check, removal and a settable
 * need-to-apply flag.
 */
namespace Solrivex.Common.Services
{
    public interface IPatchInfo
    {
        bool HasPatch { get; }
        /// <summary>
        /// Returns the hash, config and path together through out parameters.
        /// </summary>
        bool TryGetPatch(out string hash, out string config, out string path);
        void PutPatch(string hash, string config, string path);
        void RemovePatch();
        bool NeedApply { get; set; }
    }
}
