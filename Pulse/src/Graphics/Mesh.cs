/*
 * Holds mesh geometry for one texture. The constructor adds a reference to the texture and Dispose
 * releases it, so each Mesh holds one count on its texture. The index, vertex and frame arrays are
 * stored as passed, not copied.
 */
namespace Pulse.Graphics {
    public class Mesh : DisposableResource {
        public readonly PrimitiveType PrimitiveType;
        public readonly Texture2D Texture;
        public readonly int[] Indices;
        public readonly MeshVertex[] Vertices;
        public readonly Vector2D[][] Frames;

        public Mesh (Texture2D texture, PrimitiveType primitiveType, int[] indices, MeshVertex[] vertices, Vector2D[][] frames) {
            Texture = texture;
            Texture.AddReference ();
            PrimitiveType = primitiveType;
            Indices = indices;
            Vertices = vertices;
            Frames = frames;
        }

        protected override void Dispose (bool disposing) {
            if (disposing) {
                Texture.Release();
            }

            base.Dispose(disposing);
        }
    }
}
