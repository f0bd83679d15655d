/*
 * TransformModel computes a node's world position, transform and colour from its local values and,
 * if given, its parent's world values. The parent's CalculateWorldParams has to run before the
 * child's, because the child reads the parent's results. The tests check four things. Position and
 * scale compose down the tree, the parent's origin acts as the pivot for its children, alpha
 * multiplies, and the inverse world transform maps a world point back into local space.
 */
using Pulse;
using Pulse.Scene;
using Xunit;

namespace Solrivex.Tests.Engine
{
    public class SceneTransformTests
    {
        [Fact]
        public void ChildIsPlacedThroughItsParentsScaleAndPosition()
        {
            var parent = new TransformModel { Position = new Vector2D(5, 5), Scale = new Vector2D(2, 2) };
            parent.CalculateWorldParams();

            var child = new TransformModel { Position = new Vector2D(10, 0), Scale = new Vector2D(3, 1) };
            child.CalculateWorldParams(parent);

            // The child's (10,0) is scaled by the parent's 2 and added to the parent's (5,5),
            // which gives (25,5).
            Assert.Equal(new Vector2D(25, 5), child.WorldPosition);
            // Scales multiply down the tree: 2 * 3 across, 2 * 1 down.
            var world = child.WorldTransform;
            Assert.Equal(new Vector2D(6, 2), Matrix2D.ExtractScale(ref world));
        }

        [Fact]
        public void ParentOriginIsThePivotChildrenArePlacedFrom()
        {
            var parent = new TransformModel { Origin = new Vector2D(50, 20), Scale = new Vector2D(2, 2) };
            parent.CalculateWorldParams();

            var child = new TransformModel { Position = new Vector2D(50, 20) };
            child.CalculateWorldParams(parent);

            // The result fits 2 × ((50,20) − (50,20)) = (0,0). A child placed exactly on the
            // parent's origin stays at the parent's world position, which is zero here.
            Assert.Equal(Vector2D.Zero, child.WorldPosition);
        }

        [Fact]
        public void HalfTransparentParentHalvesItsChildsAlpha()
        {
            var parent = new TransformModel { Color = new Color(255, 255, 255, 128) };
            parent.CalculateWorldParams();

            var child = new TransformModel { Color = new Color(255, 0, 255, 255) };
            child.CalculateWorldParams(parent);

            // Alpha 128 × 255 / 255 stays 128. The child's red, green and blue are kept, because
            // the parent's are all 255.
            Assert.Equal(new Color(255, 0, 255, 128), child.WorldColor);
        }

        [Fact]
        public void WorldPointMapsBackIntoTheNodesLocalSpace()
        {
            var transform = new TransformModel { Position = new Vector2D(100, 40), Scale = new Vector2D(4, 2) };
            transform.CalculateWorldParams();

            var inverse = Matrix2D.Invert(transform.WorldTransform);
            // The offset (120,50) − (100,40) = (20,10) is scaled back by 1/4 and 1/2 into (5,5).
            var local = Matrix2D.Multiply(inverse, new Vector2D(120, 50) - transform.WorldPosition);

            Assert.Equal(new Vector2D(5, 5), local);
        }
    }
}
