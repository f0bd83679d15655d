/*
 * A scene node that applies color correction on top of whatever color correction its ancestors
 * pass down. It exposes five parameters through a static property map: brightness, color offset,
 * contrast, saturation and hue. The setters write to the model's properties and the getters read
 * its lowercase fields. When custom models are processed, it copies the incoming collection and
 * combines its own model with the parent color model at slot 0, or with the identity when there is
 * none. It then puts its own model in that slot for descendants. Initialization and activation
 * changes mark the model dirty.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class ColorCorrectionNode : Node
    {
        /// <summary>
        /// Built once per type during static initialization; RegisterProperties chains to Node's
        /// version, so the base node's properties are registered in the same map.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Reused on every ProcessCustomModels call and owned by this node, so replacing slot 0
        /// never touches the collection the caller passed in.
        /// </summary>
        private readonly ModelCollection _customModels;

        public readonly ColorCorrectionModel ColorCorrectionModel;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // The registered defaults are 0 for brightness and hue, an empty ColorF for the
            // offset, and 1 for contrast and saturation.
            map.Register<ColorCorrectionNode, float>("Brightness",
                (ColorCorrectionNode o, float v) => o.ColorCorrectionModel.Brightness = v,
                (ColorCorrectionNode o) => o.ColorCorrectionModel.brightness, 0);

            map.Register<ColorCorrectionNode, ColorF>("ColorOffset",
                (ColorCorrectionNode o, ColorF v) => o.ColorCorrectionModel.ColorOffset = v,
                (ColorCorrectionNode o) => o.ColorCorrectionModel.colorOffset, new ColorF());

            map.Register<ColorCorrectionNode, float>("Contrast",
                (ColorCorrectionNode o, float v) => o.ColorCorrectionModel.Contrast = v,
                (ColorCorrectionNode o) => o.ColorCorrectionModel.contrast, 1);

            map.Register<ColorCorrectionNode, float>("Saturation",
                (ColorCorrectionNode o, float v) => o.ColorCorrectionModel.Saturation = v,
                (ColorCorrectionNode o) => o.ColorCorrectionModel.saturation, 1);

            map.Register<ColorCorrectionNode, float>("Hue",
                (ColorCorrectionNode o, float v) => o.ColorCorrectionModel.Hue = v,
                (ColorCorrectionNode o) => o.ColorCorrectionModel.hue, 0);

            return Node.RegisterProperties(map);
        }

        public ColorCorrectionNode(Game game, IContentManager manager) : base(game, manager)
        {
            ColorCorrectionModel = new ColorCorrectionModel();
            _customModels = new ModelCollection();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // initialize models
            ColorCorrectionModel.Dirty = true;
        }

        protected override void OnActiveChanged()
        {
            // Marks the local model dirty and clears its world flag before the base handler runs,
            // so both flags are settled by the time base code reacts to the change.
            ColorCorrectionModel.Dirty = true;
            ColorCorrectionModel.WorldDirty = false;

            base.OnActiveChanged();
        }

        protected override ModelCollection ProcessCustomModels(ModelCollection customModels)
        {
            // The copy must come first; otherwise writing this node's model into slot 0 below
            // would change the caller's collection.
            _customModels.CopyFrom(customModels);

            // local model parameters are concatenated with custom models
            ColorCorrectionModel parent = _customModels.GetEffectModel<ColorCorrectionModel>(0) ??
                                          ColorCorrectionModel.Identity;

            // set world params to model
            ColorCorrectionModel.CalculateWorldParams(parent);

            // set model with world params
            _customModels.SetEffectModel(0, ColorCorrectionModel);

            // The returned collection is the reused field, so its contents are overwritten by the
            // next call.
            return _customModels;
        }
    }
}
