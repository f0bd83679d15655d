/*
 * Builds the payline model for a slot game module from the module's own content. It reads the line
 * width from an optional "line_width" node in the module scene, falling back to 8. It loads the
 * polyline and symbol-bounds sheets through the module's content manager and creates LinesModel
 * only when both sheets load.
 */
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Content;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public class SlotGameModuleLinesModelProvider : GameComponentProvider, ILinesModelProvider
    {
        public SlotGameModuleLinesModelProvider(ServiceContainer c, ISlotContentManagerProvider contentManagerProvider)
            : base(c)
        {
            var module = c.GetService<ISlotGameModule>();
            var mGameParams = module.ModuleParams;
            var lineWidthNode = module.ModuleNode.FindById("line_width");

            // The default width, used when there is no "line_width" node or its width is zero.
            int lineWidth = 8;

            if (lineWidthNode != null && lineWidthNode.BoundingRect.Width != 0)
                lineWidth = lineWidthNode.BoundingRect.Width;

            // Content comes from the module's own content manager, chosen by its GameId.
            var contentManager = contentManagerProvider.GetModuleContentManager(module.ModuleParams.GameId);

            PolylineSheet polylines = contentManager.Load<PolylineSheet>("polylineSheet.json");

            PolylineSheet boundaries = contentManager.Load<PolylineSheet>("symbolsBounds.json");
            // If either sheet is missing, LinesModel stays null.
            if (polylines != null && boundaries != null)
                LinesModel = new LinesModel(polylines, boundaries, lineWidth, mGameParams.GroupsCount);
        }

        /// <summary>
        /// Set only in the constructor.
        /// </summary>
        public ILinesModel LinesModel { get; private set; }
    }
}
