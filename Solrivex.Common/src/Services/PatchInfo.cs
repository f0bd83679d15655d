/*
 * Keeps one patch record, made of a hash, a path and a config string, in the Patch section of the
 * PatchInfo settings store. PutPatch writes or overwrites it, TryGetPatch reads it back and
 * RemovePatch deletes it; HasPatch only checks that the section exists. NeedApply is an in-memory
 * flag that is not stored.
 */
using Solrivex.Common.Settings;
using Solrivex.Common.Util;

namespace Solrivex.Common.Services
{
    public class PatchInfo : IPatchInfo
    {
        private readonly ISettingsStore _patchStore;
        private const string HashKey = "hash";
        private const string PathKey = "path";
        private const string ConfigKey = "config";

        private const string SettingsStoreName = "PatchInfo";

        private const string PatchSection = "Patch";

        public PatchInfo(ISettingsManager settingsManager)
        {
            _patchStore = settingsManager.GetSettingsStore(SettingsStoreName);
        }

        public bool HasPatch
        {
            get
            {
                return _patchStore.SectionExists(PatchSection);
            }
        }

        public bool TryGetPatch(out string hash, out string config, out string path)
        {
            try
            {
                if (HasPatch)
                {
                    ISettingsSection section = _patchStore.GetSection(PatchSection);
                    using (ISectionEditor editor = section.GetEditor())
                    {
                        // Keys missing from the section read as empty strings through GetSafe.
                        hash = editor.GetSafe(HashKey, "");
                        path = editor.GetSafe(PathKey, "");
                        config = editor.GetSafe(ConfigKey, "");
                        return true;
                    }
                }
            }
            catch
            {
                // Any failure while reading drops the whole section and ignores errors from that
                // removal too, so the outputs become null and the result false.
                try
                {
                    _patchStore.RemoveSection(PatchSection);
                }
                catch
                {
                }
            }
            hash = null;
            path = null;
            config = null;
            return false;
        }

        public void PutPatch(string hash, string config, string path)
        {
            // GetOrAddSection creates the section on first use, and existing values are replaced
            // key by key.
            ISettingsSection section = _patchStore.GetOrAddSection(PatchSection);
            using (ISectionEditor editor = section.GetEditor())
            {
                editor.Set(HashKey, hash);
                editor.Set(PathKey, path);
                editor.Set(ConfigKey, config);
            }
        }

        public void RemovePatch()
        {
            if (HasPatch)
            {
                _patchStore.RemoveSection(PatchSection);
            }
        }

        public bool NeedApply { get; set; }
    }
}
