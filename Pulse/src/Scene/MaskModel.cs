/*
 * Holds a mask's local placement and image settings, turns them into world-space values relative
 * to a parent TransformModel, and pushes those values into a mask effect. Setting any placement
 * property raises Dirty. CalculateWorldParams rebuilds worldPosition and worldTransform when Dirty
 * is set or the parent reports world changes. ApplyParams copies those cached world values, so it
 * has to run after that update.
 */
using Pulse.Graphics;
using Pulse.Renderers;

namespace Pulse.Scene
{
    // Mask and TransformModel are similar, but not related,
    // so they get duplicate code for performance reasons.
    public class MaskModel : AbstractEffectModel
    {
        internal Vector2D position;
        internal Vector2D origin;
        internal Vector2D scale;
        internal Vector2D skew;
        
        internal Vector2D worldPosition;
        internal Matrix2D worldTransform;
        public bool Dirty;
        
        public MaskModel()
            : base(Mask)
        {
            scale = Vector2D.One;
            Dirty = true;
        }
        
        public Texture2D MaskTexture;
        public Rectangle SourceFrame;
        public Size Size;
        public bool Invert;
        public StretchMode StretchMode;

        public override void ApplyParams(Effect effect)
        {
            var mask = (IMask) effect;
            
            mask.Texture = MaskTexture;
            mask.Position = worldPosition;
            mask.Origin = origin;
            mask.Transform = worldTransform;
            mask.SourceFrame = SourceFrame;
            mask.Invert = Invert;
            
            // With StretchMode.None the mask uses its source frame size and ignores the Size
            // field; for example, a 64x32 SourceFrame gives Size 64x32 whatever Size holds.
            mask.Size = StretchMode == StretchMode.None ? new Size(SourceFrame.Width, SourceFrame.Height) : Size;
        }
        
        public Vector2D Position
        {
            get { return position; }
            set { position = value; Dirty = true; }
        }
        
        public Vector2D Origin
        {
            get { return origin; }
            set { origin = value; Dirty = true; }
        }
        
        public Vector2D Scale
        {
            get { return scale;}
            set { scale = value; Dirty = true; }
        }
        
        public float Angle
        {
            // Angle only has meaning as a uniform skew: skew (30,30) reads as 30, while (30,10)
            // reads as 0.
            get { return skew.X == skew.Y ? skew.X : 0; }
            set { skew.X = value; skew.Y = value; Dirty = true; } 
        }
        
        public Vector2D Skew
        {
            get { return skew; }
            set { skew = value; Dirty = true; }
        }
        
        public Vector2D WorldPosition
        {
            get { return worldPosition; }
        }

        public Matrix2D WorldTransform
        {
            get{ return worldTransform; }
        }
        
        public void CalculateWorldParams(TransformModel parentModel)
        {
            // This reads the parent's WorldDirty and world values, so the parent's own
            // CalculateWorldParams must already have run in this pass.
            if(Dirty || parentModel.WorldDirty != TransformModel.DirtyFlags.None)
            {
                Dirty = false;
                
                Matrix2D.CreateSkew(MathHelper.ToRadians(skew.X),MathHelper.ToRadians(skew.Y), out worldTransform);
                
                Matrix2D.Scale(ref worldTransform, ref scale);
                
                // World position is the offset from the parent's origin, taken through the
                // parent's world matrix and then moved by the parent's world position. With an
                // identity parent matrix, position (10,0), parent origin (2,0) and parent world
                // position (100,50) give (108,50).
                Vector2D.Subtract(ref position, ref parentModel.origin, out worldPosition);
                
                var prnt = parentModel.worldTransform;
                Matrix2D.Multiply(ref prnt, ref worldPosition, out worldPosition);
                Vector2D.Add(ref worldPosition, ref parentModel.worldPosition, out worldPosition);
                
                Matrix2D.Multiply(ref prnt, ref worldTransform, out worldTransform);
                
            }
        }

        /// <summary>
        /// This value is passed to the base constructor for every instance.
        /// </summary>
        protected static readonly ulong Mask = Effect.GetInterfaceMask<IMask>();
    }
}
