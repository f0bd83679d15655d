/*
 * Loads a mesh from an already parsed JSON dictionary. The deserializer fills a MeshDescription,
 * whose vertices and optional frames are then copied into engine types and packed into a
 * MeshResource. Each vertex's X,Y becomes its position and its U,V its texture coordinates, and
 * each frame becomes a Vector2D array.
 */
using Pulse.Json;
using System.Collections.Generic;
using Pulse.Graphics;
using Pulse.Resource.CommonJson;
using VertexDescription = Pulse.Resource.CommonJson.VertexDescription;
namespace Pulse.Resource.Mesh
{
    public class MeshDescription
    {
        [JsonMember("texture")] public string TextureName;

        [JsonMember("type")] public PrimitiveType PrimitiveType;

        /// <summary>
        /// Marked required for the deserializer, unlike texture, type and frames.
        /// </summary>
        [JsonMember("indices", IsRequired = true)]
        public int[] Indices;

        [JsonMember("vertices", IsRequired = true)]
        public VertexDescription[] Vertices;

        [JsonMember("frames")] public Vector2DDescription[][] Frames;
    }

    public static class MeshJsonProvider
    {
        public static MeshResource GetMeshResource(Dictionary<string, object> dict)
        {
            // A null dictionary yields null rather than an exception.
            if (dict == null)
                return null;
            MeshDescription description = JsonDeserializer.Deserialize<MeshDescription>(dict);
            VertexDescription[] vertexDescriptions = description.Vertices;
            MeshVertex[] vertices = new MeshVertex[vertexDescriptions.Length];
            for (int i = 0; i < vertexDescriptions.Length; ++i)
            {
                VertexDescription vertexDescription = vertexDescriptions[i];
                vertices[i] = new MeshVertex
                {
                    Position = new Vector2D(vertexDescription.X, vertexDescription.Y),
                    TextureCoordinates = new Vector2D(vertexDescription.U, vertexDescription.V)
                };
            }

            // Frames stay null when the description has none; each frame keeps its own length and
            // is not compared with the vertex count here.
            Vector2D[][] frames = null;
            if (description.Frames != null)
            {
                frames = new Vector2D[description.Frames.Length][];
                for (int i = 0; i < description.Frames.Length; ++i)
                {
                    Vector2DDescription[] frame = description.Frames[i];
                    Vector2D[] mframe = new Vector2D[frame.Length];
                    for (int j = 0; j < frame.Length; j++)
                    {
                        Vector2DDescription vertex = frame[j];
                        mframe[j] = new Vector2D(vertex.X, vertex.Y);
                    }

                    frames[i] = mframe;
                }
            }

            // Indices are passed on as the deserialized array, while vertices and frames are new
            // arrays built above.
            return new MeshResource(description.TextureName, description.PrimitiveType, description.Indices, vertices,
              frames);
        }
    }

    /// <summary>
    /// Read-only fields, though the arrays they hold can still be changed by any code holding them.
    /// </summary>
    public class MeshResource
    {
        public readonly string TextureName;
        public readonly PrimitiveType PrimitiveType;
        public readonly int[] Indices;
        public readonly MeshVertex[] Vertices;
        public readonly Vector2D[][] Frames;

        public MeshResource(string textureName, PrimitiveType primitiveType, int[] indices,
          MeshVertex[] vertices, Vector2D[][] frames)
        {
            TextureName = textureName;
            PrimitiveType = primitiveType;
            Indices = indices;
            Vertices = vertices;
            Frames = frames;
        }
    }
}
