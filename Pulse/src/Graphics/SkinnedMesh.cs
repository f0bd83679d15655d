/*
 * Holds skinned mesh data bound to one texture. Construction adds a reference to the texture and
 * Dispose releases one, while the index, vertex, bone and frame arrays are stored as given.
 */
namespace Pulse.Graphics
{
    public class SkinnedMesh : DisposableResource
    {
        public readonly PrimitiveType PrimitiveType;
        public readonly int[] Indices;
        public readonly SkinnedMeshVertex[] SkinnedMeshVertices;
        public readonly BoneVertex[] BoneVertices;
        public readonly Vector2D[][] Frames;
        /// <summary>
        /// This field is writable, and Dispose releases whatever texture it holds at that moment,
        /// so a replacement texture needs its own AddReference to keep the counts balanced.
        /// </summary>
        public Texture2D Texture;

        public SkinnedMesh(Texture2D texture, PrimitiveType primitiveType, int[] indices, SkinnedMeshVertex[] skinnedMeshVertices, BoneVertex[] boneVertices, Vector2D[][] frames)
        {
            Texture = texture;
            Texture.AddReference();
            PrimitiveType = primitiveType;
            Indices = indices;
            SkinnedMeshVertices = skinnedMeshVertices;
            BoneVertices = boneVertices;
            Frames = frames;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Texture.Release();
            }

            base.Dispose(disposing);
        }
    }
}
