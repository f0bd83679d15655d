/*
 * Stores a start slot id and a screen resolution, reports whether the options are enabled, and
 * reads the stored values back through Try methods that signal absence by returning false.
 */
namespace Solrivex.Common.Services
{
    public interface IFlowBuilderOptionsManager
    {
        bool IsEnabled { get; }
        void ChangeOnlyStartSlotFlow();
        bool TryGetSlotId(out string slotId);
        void PutSlotId(int slotId);
        void PutScreenResolution(int width, int height);
        bool TryGetScreenResolution(out string width);
    }
}
