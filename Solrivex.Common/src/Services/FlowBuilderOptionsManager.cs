/*
 * Persists a slot-flow enable flag, a slot id and the app's screen size in two settings stores
 * obtained once from ISettingsManager. Each accessor opens a section with GetOrAddSection and
 * works through an editor that its using block disposes after a single read or write. Each value
 * sits in a section named after its own key, so the flag, slot id, width and height never share a
 * section.
 */
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Common.Services
{
  

    public class FlowBuilderOptionsManager : IFlowBuilderOptionsManager
    {
        private const string NavigateToSlotFlowBuilderName = "NavigateToSlotFlowBuilderName";
        private const string AppResolution = "AppResolution";
        private const string IsEnabledSection = "IsEnabledSection";
        private const string SlotIdSection = "SlotIdSection";
        private const string Height = "Height";
        private const string Width = "Width";

        private readonly ISettingsStore _flowBuilderOptionsStore;
         private readonly ISettingsStore _appResolution;
        
       

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FlowBuilderOptionsManager");

        public FlowBuilderOptionsManager(ISettingsManager settingsManager)
        {
             _flowBuilderOptionsStore = settingsManager.GetSettingsStore(NavigateToSlotFlowBuilderName);
            _appResolution = settingsManager.GetSettingsStore(AppResolution);
           
        }

        /// <summary>
        /// Reads the flag from the store on every access, falling back to false when nothing has
        /// been saved.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                var section = _flowBuilderOptionsStore.GetOrAddSection(IsEnabledSection);
                using (var editor = section.GetEditor())
                {
                    Log.Info("!DEBUG Load Slot Feature Enabled");
                    var config = editor.GetSafe(IsEnabledSection, false);
                    return config;
                }
            }
        }
        /// <summary>
        /// Flips the saved flag by reading IsEnabled, which opens a second editor on the same
        /// section while this one is open, and writing back the negated value.
        /// </summary>
        public void ChangeOnlyStartSlotFlow()
        {
            var section = _flowBuilderOptionsStore.GetOrAddSection(IsEnabledSection);
            using (var editor = section.GetEditor())
            {
                editor.Set(IsEnabledSection, !IsEnabled);
            }
        }
        /// <summary>
        /// Returns true in every case. When nothing is saved, slotId is the empty string, so
        /// callers must check the text rather than the return value.
        /// </summary>
        public bool TryGetSlotId(out string slotId)
        {
            var section = _flowBuilderOptionsStore.GetOrAddSection(SlotIdSection);
            using (var editor = section.GetEditor())
            {
                slotId = editor.GetSafe(SlotIdSection, "");
                Log.Info("!DEBUG Slot ID:" + slotId);
                return true;
            }
        }
        /// <summary>
        /// Reads only the width and returns true even when nothing is stored, in which case width
        /// is empty. No member of this class reads back the height that PutScreenResolution saves.
        /// </summary>
        public bool TryGetScreenResolution(out string width)
        {
            var section = _appResolution.GetOrAddSection(Width);
            using (var editor = section.GetEditor())
            {
                width = editor.GetSafe(Width, "");
                return true;
            }
        }
        public void PutSlotId(int slotId)
        {
            var section = _flowBuilderOptionsStore.GetOrAddSection(SlotIdSection);
            using (var editor = section.GetEditor())
            {
                editor.Set(SlotIdSection, slotId);
            }
        }

        /// <summary>
        /// Width and height go to separate sections, each written through its own editor, width
        /// first.
        /// </summary>
        public void PutScreenResolution(int width, int height)
        {
            var section = _appResolution.GetOrAddSection(Width);
            using (var editor = section.GetEditor())
            {
                editor.Set(Width, width);
            }

            section = _appResolution.GetOrAddSection(Height);
            using (var editor = section.GetEditor())
            {
                editor.Set(Height, height);
            }
        }
    }
}
