/*
 * Draws a mesh whose vertices can be displaced by per-frame offset arrays, blending between two
 * frames. MeshFrame names a from-frame, a to-frame and a blend amount, with -1 meaning the
 * undeformed mesh. MeshRenderer caches the mesh's frame arrays when the mesh is set. Draw prepares
 * the batch and copies rebased indices. It then either places a single frame or blends per vertex,
 * and writes every vertex through the same origin, matrix and position mapping.
 */
using Pulse.Graphics.Batching;
using Pulse.Graphics;
using System;
namespace Pulse.Renderers
{
    public struct MeshFrame : IEquatable<MeshFrame>
    {
        /// <summary>
        /// Frame index meaning no offsets at all: vertices stay at their base positions.
        /// </summary>
        public const int InitialFrame = -1;

        public int FromFrame;
        public int ToFrame;
        public float Amount;

        /// <summary>
        /// Amount is compared with exact float equality, so two values one rounding step apart are
        /// unequal.
        /// </summary>
        public bool Equals(MeshFrame other)
        {
            return FromFrame == other.FromFrame
              && ToFrame == other.ToFrame
              && Amount == other.Amount;
        }

        public static readonly MeshFrame Initial = new MeshFrame
        {
            FromFrame = InitialFrame,
            ToFrame = InitialFrame,
            Amount = 0
        };

        /// <summary>
        /// Pairs start.FromFrame with end.FromFrame and takes amount as given, ignoring both
        /// inputs' ToFrame and Amount; e.g. start {2,5,0.3}, end {4,7,0.9}, amount 0.5 gives
        /// {2,4,0.5}.
        /// </summary>
        public static MeshFrame LinearInterpolate(MeshFrame start, MeshFrame end, float amount)
        {
            MeshFrame result = new MeshFrame();
            result.FromFrame = start.FromFrame;
            result.ToFrame = end.FromFrame;
            result.Amount = amount;
            return result;
        }
    }

    public class MeshRenderer
    {
        private Pulse.Graphics.Mesh _mesh;
        /// <summary>
        /// Per-frame arrays of vertex offsets taken from the mesh; entry j of a frame is added to
        /// mesh vertex j.
        /// </summary>
        private Vector2D[][] _frames;
        public MeshFrame MeshFrame;

        public MeshRenderer()
        {
            MeshFrame = MeshFrame.Initial;
        }

        public Pulse.Graphics.Mesh Mesh
        {
            get => _mesh;
            // Assigning the current mesh returns early; a non-null mesh refreshes the cached frame
            // arrays.
            set
            {
                if (_mesh == value)
                    return;
                _mesh = value;
                if (_mesh != null)
                {
                    _frames = _mesh.Frames;
                }
            }
        }

        /// <summary>
        /// Writes one vertex per mesh vertex, in mesh order, into the buffer. The initial frame
        /// uses base positions. Any other frame adds its entry j to vertex j before the origin
        /// shift and matrix, so that frame array needs at least as many entries as the mesh has
        /// vertices.
        /// </summary>
        private unsafe void SetFrame(IntPtr buffer, ref Vector2D position, ref Vector2D origin,
          ref Matrix2D transform, ref Color color, int frame)
        {
            var vertices = _mesh.Vertices;
            VertexPosition2DColorTexture* pVertices = (VertexPosition2DColorTexture*)buffer;
            if (frame == MeshFrame.InitialFrame)
            {
                for (int j = 0; j < vertices.Length; j++)
                {
                    MeshVertex vertex = vertices[j];
                    float left = vertex.Position.X - origin.X;
                    float top = vertex.Position.Y - origin.Y;

                    pVertices->Position.X = position.X + (transform.A * left + transform.B * top);
                    pVertices->Position.Y = position.Y + (transform.C * left + transform.D * top);
                    pVertices->TextureCoordinates = vertex.TextureCoordinates;
                    pVertices->Color = color;
                    pVertices++;
                }
            }
            else
            {
                Vector2D[] vertexFrame = _frames[frame];
                for (int j = 0; j < vertices.Length; j++)
                {
                    MeshVertex vertex = vertices[j];
                    Vector2D frameVertex = vertexFrame[j];
                    float left = vertex.Position.X - origin.X + frameVertex.X;
                    float top = vertex.Position.Y - origin.Y + frameVertex.Y;

                    pVertices->Position.X = position.X + (transform.A * left + transform.B * top);
                    pVertices->Position.Y = position.Y + (transform.C * left + transform.D * top);
                    pVertices->TextureCoordinates = vertex.TextureCoordinates;
                    pVertices->Color = color;
                    pVertices++;
                }
            }
        }

        /// <summary>
        /// Blends offsets between two frames, treating the initial frame as an all-zero offset, so
        /// each branch is the same lerp with one side dropped.
        /// </summary>
        private unsafe void InterpolateFrame(IntPtr buffer, ref Vector2D position, ref Vector2D origin,
          ref Matrix2D transform, ref Color color, ref MeshFrame meshFrame)
        {
            MeshVertex[] vertices = _mesh.Vertices;
            VertexPosition2DColorTexture* pVertices = (VertexPosition2DColorTexture*)buffer;
            if (meshFrame.FromFrame == MeshFrame.InitialFrame)
            {
                Vector2D[] toVertexFrame = _frames[meshFrame.ToFrame];
                for (int j = 0; j < vertices.Length; j++)
                {
                    MeshVertex vertex = vertices[j];
                    Vector2D toFrameVertex = toVertexFrame[j];
                    // Moving from the undeformed mesh toward ToFrame, the offset is scaled by
                    // Amount; e.g. offset (4,-2) at 0.25 adds (1,-0.5).
                    float left = vertex.Position.X - origin.X + toFrameVertex.X * meshFrame.Amount;
                    float top = vertex.Position.Y - origin.Y + toFrameVertex.Y * meshFrame.Amount;

                    pVertices->Position.X = position.X + (transform.A * left + transform.B * top);
                    pVertices->Position.Y = position.Y + (transform.C * left + transform.D * top);
                    pVertices->TextureCoordinates = vertex.TextureCoordinates;
                    pVertices->Color = color;
                    pVertices++;
                }
            }
            else if (meshFrame.ToFrame == MeshFrame.InitialFrame)
            {
                Vector2D[] fromVertexFrame = _frames[meshFrame.FromFrame];
                // Moving toward the undeformed mesh, the from-offset fades with 1 - Amount; at
                // 0.25, three quarters of it remain.
                float invAmount = 1 - meshFrame.Amount;
                for (int j = 0; j < vertices.Length; j++)
                {
                    MeshVertex vertex = vertices[j];
                    Vector2D fromFrameVertex = fromVertexFrame[j];
                    float left = vertex.Position.X - origin.X + fromFrameVertex.X * invAmount;
                    float top = vertex.Position.Y - origin.Y + fromFrameVertex.Y * invAmount;

                    pVertices->Position.X = position.X + (transform.A * left + transform.B * top);
                    pVertices->Position.Y = position.Y + (transform.C * left + transform.D * top);
                    pVertices->TextureCoordinates = vertex.TextureCoordinates;
                    pVertices->Color = color;
                    pVertices++;
                }
            }
            else
            {
                Vector2D[] fromVertexFrame = _frames[meshFrame.FromFrame];
                Vector2D[] toVertexFrame = _frames[meshFrame.ToFrame];
                for (int j = 0; j < vertices.Length; j++)
                {
                    MeshVertex vertex = vertices[j];
                    Vector2D fromFrameVertex = fromVertexFrame[j];
                    Vector2D toFrameVertex = toVertexFrame[j];
                    // Standard lerp from + (to - from)·Amount; from x 2, to x 6 and Amount 0.5
                    // give an offset of 4.
                    float left = vertex.Position.X - origin.X + fromFrameVertex.X +
                      (toFrameVertex.X - fromFrameVertex.X) * meshFrame.Amount;
                    float top = vertex.Position.Y - origin.Y + fromFrameVertex.Y +
                      (toFrameVertex.Y - fromFrameVertex.Y) * meshFrame.Amount;

                    pVertices->Position.X = position.X + (transform.A * left + transform.B * top);
                    pVertices->Position.Y = position.Y + (transform.C * left + transform.D * top);
                    pVertices->TextureCoordinates = vertex.TextureCoordinates;
                    pVertices->Color = color;
                    pVertices++;
                }
            }
        }

        /// <summary>
        /// Does nothing without a mesh. PrepareBatch is called first with the mesh's primitive
        /// type, texture and counts, then AllocBuffer reserves the same index and vertex counts
        /// that are written below.
        /// </summary>
        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color,
          IPrimitiveBatcher batcher)
        {
            if (_mesh == null)
                return;
            var indices = _mesh.Indices;
            int indicesCount = indices.Length;
            int verticesCount = _mesh.Vertices.Length;
            batcher.PrepareBatch(_mesh.PrimitiveType, _mesh.Texture, indicesCount, verticesCount);
            PrimitiveBuffer buffer = batcher.AllocBuffer(indicesCount, verticesCount);
            unsafe
            {
                ushort* pIndices = (ushort*)buffer.Indices;
                int startIndex = buffer.BaseVertex;
                // Mesh indices are local to the mesh, so each is shifted by BaseVertex and stored
                // as a 16-bit value; with BaseVertex 40, index 3 becomes 43.
                for (int i = 0; i < indices.Length; i++)
                    *pIndices++ = (ushort)(indices[i] + startIndex);
            }

            // Amount 0 or equal frames draws FromFrame alone, Amount 1 draws ToFrame alone, and
            // anything between blends; e.g. Initial (-1,-1,0) takes the first branch and draws
            // base positions.
            if (MeshFrame.Amount == 0 || MeshFrame.FromFrame == MeshFrame.ToFrame)
            {
                SetFrame(buffer.Vertices, ref position, ref origin, ref transform, ref color,
                  MeshFrame.FromFrame);
            }
            else if (MeshFrame.Amount == 1)
            {
                SetFrame(buffer.Vertices, ref position, ref origin, ref transform, ref color,
                  MeshFrame.ToFrame);
            }
            else
            {
                InterpolateFrame(buffer.Vertices, ref position, ref origin, ref transform, ref color,
                  ref MeshFrame);
            }
        }
    }
}
