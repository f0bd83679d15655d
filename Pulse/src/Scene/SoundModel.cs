/*
 * Volume that compounds down a hierarchy: the world volume is the local volume times the parent's
 * world volume, or just the local volume at a root.
 */
namespace Pulse.Scene
{
    public class SoundModel
    {
        internal float _volume;
        
        internal float _worldVolume;
        
        public SoundModel()
        {
            _volume = 1;
        }

        #region Factory
        
        public static readonly SoundModel Identity = CreateIdentitySoundModel();
        
        protected static SoundModel CreateIdentitySoundModel()
        {
            var result = new SoundModel();
            result.CalculateWorldParams();
            return result;
        }

        #endregion
        
        public float Volume
        {
            get{ return _volume; }
            set{ _volume = value;}
        }

        public float WorldVolume
        {
            get{ return _worldVolume;}
        }
        
        public void CalculateWorldParams()
        {
            _worldVolume = _volume;
        }

        public void CalculateWorldParams(SoundModel parentModel)
        {
            // The parent must be computed first; for example, volume 0.5 under a parent world
            // volume of 0.8 gives 0.4.
            _worldVolume = _volume * parentModel._worldVolume;
        }
    }
}
