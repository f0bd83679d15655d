/*
 * Node carrying a SoundModel whose world parameters are derived from the nearest ancestor's sound
 * model. The result is handed to its children through slot 0 of the custom model collection.
 * Volume is exposed through the property map with a default of 1.0.
 */
using Pulse.Components;
using Pulse.Content;

namespace Pulse.Scene
{
    public class SoundModelNode : Node
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Owned copy of the collection this node passes down, so replacing slot 0 does not change
        /// the parent's collection.
        /// </summary>
        private readonly ModelCollection _customModels;
        public readonly SoundModel SoundModel;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SoundModelNode, float>(
                    "Volume",
                    (o, v) => o.SoundModel.Volume = v,
                    o => o.SoundModel.Volume,
                    1.0f);

            return Node.RegisterProperties(map);
        }

        public SoundModelNode(Game game, IContentManager contentManager) : 
            base(game, contentManager)
        {
            this.SoundModel = new SoundModel();
            _customModels = new ModelCollection();
        }

        protected override ModelCollection ProcessCustomModels(ModelCollection customModels)
        {
            _customModels.CopyFrom(customModels);
            
            // Slot 0 holds the inherited sound model; a node with no sound ancestor inherits
            // SoundModel.Identity.
            SoundModel parentSoundModel = _customModels.GetModel<SoundModel>(0) ?? SoundModel.Identity;

            this.SoundModel.CalculateWorldParams(parentSoundModel);

            // Replacing slot 0 with this node's model makes it the parent model for every node
            // below.
            _customModels.SetModel(0, this.SoundModel);

            return _customModels;
        }
    }
}
