/*
 * Combines a node's local position, origin, scale, skew, color and time scale with a parent's
 * world values into cached world values. Setters record in Dirty which kind of value changed.
 * CalculateWorldParams(parent) merges Dirty with the parent's WorldDirty, recomputes only the
 * affected parts, clears Dirty and leaves WorldDirty for children to read. Parents must therefore
 * be updated before their children.
 */
namespace Pulse.Scene
{
    public class TransformModel
    {
        internal Vector2D position;
        internal Vector2D origin;
        internal Vector2D scale;
        internal Vector2D skew;
        internal Color color;
        internal float timeScale;
        internal Matrix2D transform;
        
        internal Matrix2D worldTransform;
        internal Vector2D worldPosition;
        internal Color worldColor;
        internal float worldTimeScale;
        /// <summary>
        /// Each bit names a part to recompute: General covers position and the world matrix,
        /// Transform covers the local skew and scale matrix, and Color and TimeScale cover their
        /// own values.
        /// </summary>
        public static class DirtyFlags
        {
            public static byte None = 0;

            public static byte General = 1<<0;
            public static byte Transform = 1<<1;
            public static byte Color = 1<<2;
            public static byte TimeScale = 1 << 3;

            public static byte All = (byte) (General | Transform | Color | TimeScale);
        }

        public byte Dirty;
        /// <summary>
        /// The parent-aware update sets this to this model's changes plus the parent's, so
        /// descendants also recompute after an ancestor changes.
        /// </summary>
        public byte WorldDirty;
        
        public TransformModel()
        {
            color = Color.White;
            scale = Vector2D.One;
            timeScale = 1;
            Dirty = DirtyFlags.All;
        }

        #region Identity

        public static readonly TransformModel Identity = CreateIdentityModel();

        protected static TransformModel CreateIdentityModel()
        {
            var result = new TransformModel();
            result.CalculateWorldParams();
            // The parentless update leaves both flag bytes as they are, so they are cleared here.
            // Children under Identity then recompute only for their own changes.
            result.Dirty = DirtyFlags.None;
            result.WorldDirty = DirtyFlags.None;
            return result;
        }

        #endregion
        
        /// <summary>
        /// Stored apart from position; setting it marks nothing dirty.
        /// </summary>
        public Vector2D DefaultPosition { get; set; }
        
        public Vector2D Position
        {
            get { return position; }
            set { position = value; Dirty |= DirtyFlags.General; }
        }
        
        public Vector2D Origin
        {
            get { return origin; }
            set { origin = value; Dirty |= DirtyFlags.General;}
        }
        
        public Vector2D Scale
        {
            get { return scale;}
            set { scale = value; Dirty |= DirtyFlags.Transform;}
        }
        
        public Color Color
        {
            get { return color; }
            set { color = value; Dirty |= DirtyFlags.Color; }
        }
        
        public float TimeScale
        {
            get { return timeScale; }
            set { timeScale = value; Dirty |= DirtyFlags.TimeScale; }
        }

        public float Angle
        {
            get { return skew.X == skew.Y ? skew.X : 0; }
            set { skew.X = value; skew.Y = value; Dirty |= DirtyFlags.Transform;} 
        }
        
        public Vector2D Skew
        {
            get { return skew; }
            set { skew = value; Dirty |= DirtyFlags.Transform; }
        }

        public Matrix2D Transform
        {
            get { return transform; }
        }
        
        public Matrix2D WorldTransform
        {
            get{ return worldTransform; }
        }

        public Vector2D WorldPosition
        {
            get { return worldPosition; }
        }

        public Color WorldColor
        {
            get { return worldColor; }
        }
        
        public float WorldTimeScale
        {
            get { return worldTimeScale;}
        }
        
        /// <summary>
        /// Root update: it rebuilds the local matrix only when the Transform bit is set, and copies
        /// every local value unchanged to its world counterpart.
        /// </summary>
        public void CalculateWorldParams()
        {
            if((Dirty & DirtyFlags.Transform) != 0)
            {
                Matrix2D.CreateSkew(MathHelper.ToRadians(skew.X),MathHelper.ToRadians(skew.Y), out transform);
                Matrix2D.Scale(ref transform, ref scale);
            }
            
            worldPosition = position;
            worldColor = color;
            worldTransform = transform;
            worldTimeScale = timeScale;
        }
        
        public void CalculateWorldParams(TransformModel parentModel)
        {
            WorldDirty = (byte) (Dirty | parentModel.WorldDirty);
            if(WorldDirty != DirtyFlags.None)
            {
                if ((Dirty & DirtyFlags.Transform) != 0)
                {
                    Matrix2D.CreateSkew(MathHelper.ToRadians(skew.X), MathHelper.ToRadians(skew.Y), out transform);
                    Matrix2D.Scale(ref transform, ref scale);
                    
                    // A new local matrix changes the world matrix, so the General step must also
                    // run.
                    WorldDirty |= DirtyFlags.General;
                }
                
                if((WorldDirty & DirtyFlags.Color) != 0)
                    Color.Multiply(ref color, ref parentModel.worldColor, out worldColor);
                
                // World position is position minus the parent's origin, taken through the parent's
                // world matrix, plus the parent's world position. With an identity matrix,
                // position (10,0), parent origin (2,0) and parent world position (100,50) give
                // (108,50).
                if ((WorldDirty & DirtyFlags.General) != 0)
                {
                    Vector2D.Subtract(ref position, ref parentModel.origin, out worldPosition);
                    
                    Matrix2D.Multiply(ref parentModel.worldTransform, ref worldPosition, out worldPosition);
                    Vector2D.Add(ref worldPosition, ref parentModel.worldPosition, out worldPosition);
                    
                    Matrix2D.Multiply(ref parentModel.worldTransform, ref transform, out worldTransform);
                }

                // This is recomputed whenever any bit is set, not only TimeScale; for example, 0.5
                // under a parent at 2 gives 1.
                worldTimeScale = timeScale * parentModel.worldTimeScale;

                // Only Dirty is cleared here. WorldDirty stays set until the next update, so
                // children and masks updated after this one can see it.
                Dirty = DirtyFlags.None;
            }
        }
    }
}
