/*
 * Keeps a node's model objects in two small fixed-size slot arrays, one for effect models and one
 * for other models. Each array is paired with a byte bitmask that records which slots have been
 * filled. The getters and ApplyEffectParams check the bitmask first, so a slot that was never set
 * reads as null. ApplyEffectParams walks the filled effect slots in index order and lets each
 * model configure an effect that shares one of its interface bits.
 */
using System.Linq.Expressions;
using Pulse.Graphics;

namespace Pulse.Scene
{
    public class ModelCollection
    {
        /// <summary>
        /// These slot indices also set the bit positions in _effectModelsMask, so each one must
        /// stay below EffectModelsCount and below 8 to fit the byte mask.
        /// </summary>
        public const int ColorCorrectionModel = 0;
        public const int MaskModel = 1;
        public const int TextureModel = 2;
        public const int UserEffectModel = 3;
        public static int EffectModelsCount = 4;
        
        public const int SoundModel = 0;
        public const int ReferenceModel = 1;
        public const int UserModel = 2;
        public static int ModelsCount = 3;
        
        private readonly AbstractEffectModel[] _abstractEffectModels;
        private byte _effectModelsMask;
        private readonly object[] _models;
        private byte _modelsMask;

        public ModelCollection()
        {
            _abstractEffectModels = new AbstractEffectModel[EffectModelsCount];
            _effectModelsMask = 0;
            _models = new object[ModelsCount];
            _modelsMask = 0;
        }
        
        public void SetModel(int modelIndex, object model)
        {
            _models[modelIndex] = model;
            _modelsMask |= (byte) (1 << modelIndex);
        }

        public T GetModel<T>(int modelIndex) where T : class
        {
            object ret = null;
            var bit = 1 << modelIndex;
            if ((_modelsMask & bit) != 0)
                ret = _models[modelIndex];
            // Returns null when the slot was never set or holds a different type, because the as
            // cast yields null on a mismatch.
            return ret as T;
        }

        public void SetEffectModel(int modelIndex, AbstractEffectModel model)
        {
            _abstractEffectModels[modelIndex] = model;
            _effectModelsMask |= (byte) (1 << modelIndex);
        }

        public T GetEffectModel<T>(int modelIndex) where T : AbstractEffectModel
        {
            AbstractEffectModel ret = null;
            var bit = 1 << modelIndex;
            if ((_effectModelsMask & bit) != 0)
                ret = _abstractEffectModels[modelIndex];
            return ret as T;
        }

        public void ApplyEffectParams(Effect effect)
        {
            var i = 0;

            var mask = _effectModelsMask;
            while (mask != 0)
            {
                if ((mask & 1) != 0)
                {
                    var model = _abstractEffectModels[i];
                    
                    // Only models whose interface bits overlap the effect's bits are applied, so
                    // ApplyParams can rely on the effect implementing its interface.
                    if((model.InterfacesMask & effect.ImplementedInterfacesMask) != 0)
                        model.ApplyParams(effect);
                }
                mask >>= 1;
                i++;
            }
        }

        public void CopyFrom(ModelCollection obj)
        {
            // The masks are reset first, so a null source leaves the collection reading as empty.
            // Slots outside the copied masks keep their old references, but the getters cannot
            // reach them.
            _effectModelsMask = 0;
            _modelsMask = 0;
            
            if (obj != null)
            {
                _effectModelsMask = obj._effectModelsMask;
                _modelsMask = obj._modelsMask;
                
                var i = 0;
                var mask = obj._modelsMask;
                while (mask != 0)
                {
                    if ((mask & 1) != 0)
                        _models[i] = obj._models[i];

                    mask >>= 1;
                    i++;
                }
                
                i = 0;
                mask = obj._effectModelsMask;
                while (mask != 0)
                {
                    if ((mask & 1) != 0)
                        _abstractEffectModels[i] = obj._abstractEffectModels[i];

                    mask >>= 1;
                    i++;
                }
            }
        }
    }
}
