/*
 * Node that carries a MaskModel and exposes its settings as properties prefixed with Mask. When
 * ProcessCustomModels runs, it computes the mask's world parameters from the node's transform. It
 * then copies the incoming custom models and places the mask in the ModelCollection.MaskModel slot
 * of the copy, which becomes the result. Subclasses supply the mask texture and source frame.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class MaskModelNode : Node
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MaskModelNode, float>("MaskAngle", (o, v) => o.MaskModel.Angle = v, o => o.MaskModel.Angle, 0);
            // These getters read the lowercase fields directly, while the setters go through the
            // MaskModel properties.
            map.Register<MaskModelNode, Vector2D>("MaskOrigin", (o, v) => o.MaskModel.Origin = v, o => o.MaskModel.origin);
            map.Register<MaskModelNode, Vector2D>("MaskPosition", (o, v) => o.MaskModel.Position = v, o => o.MaskModel.position);
            map.Register<MaskModelNode, Vector2D>("MaskSkew", (o, v) => o.MaskModel.Skew = v, o => o.MaskModel.skew);
            map.Register<MaskModelNode, Size>("MaskSize", (o, v) => o.MaskModel.Size = v, o => o.MaskModel.Size);
            map.Register<MaskModelNode, Vector2D>("MaskScale", (o, v) => o.MaskModel.Scale = v, o => o.MaskModel.scale, Vector2D.One);
            map.Register<MaskModelNode, Rectangle>("MaskSourceFrame", (o, v) => o.MaskModel.SourceFrame = v, o => o.MaskModel.SourceFrame);
            map.Register<MaskModelNode, StretchMode>("StretchMode", (o, v) => o.MaskModel.StretchMode = v, o => o.MaskModel.StretchMode, StretchMode.None);

            return Node.RegisterProperties(map);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// A single collection is reused on every call; each call overwrites its contents.
        /// </summary>
        private readonly ModelCollection _customModels;

        public readonly MaskModel MaskModel;

        public MaskModelNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            _customModels = new ModelCollection();
            MaskModel = new MaskModel();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Forces the mask's world parameters to be recomputed on the first pass after
            // initialization.
            MaskModel.Dirty = true;
        }

        protected override void OnActiveChanged()
        {
            // A change in active state also forces the mask to be recomputed.
            MaskModel.Dirty = true;
            base.OnActiveChanged();
        }

        protected override ModelCollection ProcessCustomModels(ModelCollection customModels)
        {
            MaskModel.CalculateWorldParams(TransformModel);
            // Works on a copy, so the caller's collection and any other node sharing it keep their
            // own mask entry.
            _customModels.CopyFrom(customModels);
            _customModels.SetEffectModel(ModelCollection.MaskModel, MaskModel);
            return _customModels;
        }
    }
}
