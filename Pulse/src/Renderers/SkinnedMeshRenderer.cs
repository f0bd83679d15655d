/*
 * Builds the vertices and indices of a skinned 2D mesh into a primitive batch. Each output vertex
 * is the weighted sum of its bone vertices, each transformed by the world matrix and position of
 * the bone model it names. Optional per-frame offsets, indexed by bone vertex, deform the
 * bone-local positions first. Draw copies the mesh indices into the allocated buffer, then uses
 * MeshFrame to pick one frame through SetFrame or a blend of two through InterpolateFrame. Frame
 * -1 means the mesh without offsets.
 */
using System;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Scene;

namespace Pulse.Renderers
{
    public class SkinnedMeshRenderer
    {
        #region Private

        private SkinnedMesh _mesh;
        /// <summary>
        /// These are the per-frame offset arrays taken from the mesh. Each inner array is indexed
        /// like BoneVertices, not like the output vertices.
        /// </summary>
        private Vector2D[][] _frames;

        #endregion

        #region Public

        /// <summary>
        /// Indexed by each bone vertex's BoneIndex, so it must cover every index the mesh uses.
        /// Draw does nothing while this is null and reads each model's world position and transform
        /// at the time of the call.
        /// </summary>
        public TransformModel[] BoneModels;
        /// <summary>
        /// Chooses which frame, or which pair of frames, Draw renders and how far between them; it
        /// is passed by ref to InterpolateFrame.
        /// </summary>
        public MeshFrame MeshFrame;

        #endregion

        #region Constructors

        public SkinnedMeshRenderer()
        {
            MeshFrame = MeshFrame.Initial;
        }

        #endregion

        #region Properties

        public SkinnedMesh SkinnedMesh
        {
            get { return _mesh; }
            // Only a new non-null mesh refreshes the cached frame arrays. Draw skips drawing while
            // the mesh is null.
            set
            {
                if (_mesh != value)
                {
                    _mesh = value;

                    if (_mesh != null)
                    {
                        _frames = _mesh.Frames;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes one vertex per skinned mesh vertex into the buffer, which must hold at least that
        /// many VertexPosition2DColorTexture entries. Frame -1 uses bone-local positions as they
        /// are; any other index adds that frame's offset to each bone vertex before skinning. Every
        /// vertex gets the same color.
        /// </summary>
        private unsafe void SetFrame(IntPtr buffer, ref Color color, int frame)
        {
            BoneVertex[] boneVertices = _mesh.BoneVertices;
            SkinnedMeshVertex[] skinnedMeshVertices = _mesh.SkinnedMeshVertices;

            VertexPosition2DColorTexture* vertices = (VertexPosition2DColorTexture*)buffer;
            if (frame == -1)
            {
                // Original frame
                for (int s = 0, d = 0; s < skinnedMeshVertices.Length; s++)
                {
                    // Get skinned mesh vertex
                    SkinnedMeshVertex smv = skinnedMeshVertices[s];
                    // Bone vertices are consumed in order, because d keeps running across skinned
                    // vertices. For example, a vertex with BoneVertexCount 2 that follows one with
                    // 3 uses bone vertices 3 and 4. BoneVertices must therefore be grouped in
                    // skinned-vertex order.
                    int boneVertexCount = smv.BoneVertexCount + d; // Target count

                    // Walk through bone vertices
                    float sumX = 0.0f;
                    float sumY = 0.0f;
                    for (; d < boneVertexCount; d++)
                    {
                        // Get bone vertex
                        BoneVertex bv = boneVertices[d];

                        // Get transformation
                        Vector2D position = BoneModels[bv.BoneIndex].worldPosition;
                        Matrix2D world = BoneModels[bv.BoneIndex].worldTransform;

                        // Sum
                        float x = bv.Position.X;
                        float y = bv.Position.Y;
                        // Applies the bone's 2x2 world matrix and translation, then weights the
                        // result. Local (1, 0), an identity matrix, bone position (10, 5) and
                        // weight 0.5 add (5.5, 2.5). Weights are not normalised here, so a vertex
                        // whose weights sum to 0.5 lands at half the blended position.
                        sumX += (x * world.A + y * world.B + position.X) * bv.Weight;
                        sumY += (x * world.C + y * world.D + position.Y) * bv.Weight;
                    }

                    // Add vertex
                    (*vertices).Position.X = sumX;
                    (*vertices).Position.Y = sumY;
                    (*vertices).TextureCoordinates = smv.TextureCoordinates;
                    (*vertices).Color = color;
                    vertices++;
                }
            }
            else
            {
                // Other frame
                Vector2D[] framePositions = _frames[frame];

                for (int s = 0, d = 0; s < skinnedMeshVertices.Length; s++)
                {
                    // Get skinned mesh vertex
                    SkinnedMeshVertex smv = skinnedMeshVertices[s];
                    int boneVertexCount = smv.BoneVertexCount + d; // Target count

                    // Walk through bone vertices
                    float sumX = 0.0f;
                    float sumY = 0.0f;
                    for (; d < boneVertexCount; d++)
                    {
                        // Get frame modifier
                        Vector2D vertexModifier = framePositions[d];

                        // Get bone vertex
                        BoneVertex bv = boneVertices[d];

                        // Get transformation
                        Vector2D position = BoneModels[bv.BoneIndex].worldPosition;
                        Matrix2D world = BoneModels[bv.BoneIndex].worldTransform;

                        // Sum
                        float x = bv.Position.X + vertexModifier.X;
                        float y = bv.Position.Y + vertexModifier.Y;
                        sumX += (x * world.A + y * world.B + position.X) * bv.Weight;
                        sumY += (x * world.C + y * world.D + position.Y) * bv.Weight;
                    }

                    // Add vertex
                    (*vertices).Position.X = sumX;
                    (*vertices).Position.Y = sumY;
                    (*vertices).TextureCoordinates = smv.TextureCoordinates;
                    (*vertices).Color = color;
                    vertices++;
                }
            }
        }

        /// <summary>
        /// Produces the same output layout as SetFrame, but the offset added to each bone vertex is
        /// blended between two frames by meshFrame.Amount. A -1 on either side stands for a zero
        /// offset.
        /// </summary>
        private unsafe void InterpolateFrame(IntPtr buffer, ref Color color, ref MeshFrame meshFrame)
        {
            BoneVertex[] boneVertices = _mesh.BoneVertices;
            SkinnedMeshVertex[] skinnedMeshVertices = _mesh.SkinnedMeshVertices;

            VertexPosition2DColorTexture* vertices = (VertexPosition2DColorTexture*)buffer;

            if (meshFrame.FromFrame == -1)
            {
                // Original to next frame
                Vector2D[] toFramePositions = _frames[meshFrame.ToFrame];
                for (int s = 0, d = 0; s < skinnedMeshVertices.Length; s++)
                {
                    // Get skinned mesh vertex
                    SkinnedMeshVertex smv = skinnedMeshVertices[s];
                    int boneVertexCount = smv.BoneVertexCount + d; // Target count

                    // Walk through bone vertices
                    float sumX = 0.0f;
                    float sumY = 0.0f;
                    for (; d < boneVertexCount; d++)
                    {
                        // Get frame modifier
                        Vector2D vertexModifier = toFramePositions[d];

                        // Get bone vertex
                        BoneVertex bv = boneVertices[d];

                        // Get transformation
                        Vector2D position = BoneModels[bv.BoneIndex].worldPosition;
                        Matrix2D world = BoneModels[bv.BoneIndex].worldTransform;

                        // Sum
                        float x = bv.Position.X + vertexModifier.X * meshFrame.Amount;
                        float y = bv.Position.Y + vertexModifier.Y * meshFrame.Amount;
                        sumX += (x * world.A + y * world.B + position.X) * bv.Weight;
                        sumY += (x * world.C + y * world.D + position.Y) * bv.Weight;
                    }

                    // Add vertex
                    (*vertices).Position.X = sumX;
                    (*vertices).Position.Y = sumY;
                    (*vertices).TextureCoordinates = smv.TextureCoordinates;
                    (*vertices).Color = color;
                    vertices++;
                }
            }
            else if (meshFrame.ToFrame == -1)
            {
                // Previous frame to original
                Vector2D[] fromFramePositions = _frames[meshFrame.FromFrame];
                // Blending towards no offset fades the source offset by 1 - Amount, so Amount 0.25
                // and offset 8 add 6.
                float a = 1.0f - meshFrame.Amount;
                for (int s = 0, d = 0; s < skinnedMeshVertices.Length; s++)
                {
                    // Get skinned mesh vertex
                    SkinnedMeshVertex smv = skinnedMeshVertices[s];
                    int boneVertexCount = smv.BoneVertexCount + d; // Target count

                    // Walk through bone vertices
                    float sumX = 0.0f;
                    float sumY = 0.0f;
                    for (; d < boneVertexCount; d++)
                    {
                        // Get frame modifier
                        Vector2D vertexModifier = fromFramePositions[d];

                        // Get bone vertex
                        BoneVertex bv = boneVertices[d];

                        // Get transformation
                        Vector2D position = BoneModels[bv.BoneIndex].worldPosition;
                        Matrix2D world = BoneModels[bv.BoneIndex].worldTransform;

                        // Sum
                        float x = bv.Position.X + vertexModifier.X * a;
                        float y = bv.Position.Y + vertexModifier.Y * a;
                        sumX += (x * world.A + y * world.B + position.X) * bv.Weight;
                        sumY += (x * world.C + y * world.D + position.Y) * bv.Weight;
                    }

                    // Add vertex
                    (*vertices).Position.X = sumX;
                    (*vertices).Position.Y = sumY;
                    (*vertices).TextureCoordinates = smv.TextureCoordinates;
                    (*vertices).Color = color;
                    vertices++;
                }
            }
            else
            {
                // Previous frame to next frame
                Vector2D[] fromFramePositions = _frames[meshFrame.FromFrame];
                Vector2D[] toFramePositions = _frames[meshFrame.ToFrame];
                for (int s = 0, d = 0; s < skinnedMeshVertices.Length; s++)
                {
                    // Get skinned mesh vertex
                    SkinnedMeshVertex smv = skinnedMeshVertices[s];
                    int boneVertexCount = smv.BoneVertexCount + d; // Target count

                    // Walk through bone vertices
                    float sumX = 0.0f;
                    float sumY = 0.0f;
                    for (; d < boneVertexCount; d++)
                    {
                        // Get frame modifier
                        Vector2D fromVertexModifier = fromFramePositions[d];
                        Vector2D toVertexModifier = toFramePositions[d];

                        // Get bone vertex
                        BoneVertex bv = boneVertices[d];

                        // Get transformation
                        Vector2D position = BoneModels[bv.BoneIndex].worldPosition;
                        Matrix2D world = BoneModels[bv.BoneIndex].worldTransform;

                        // Sum
                        float x = bv.Position.X + fromVertexModifier.X + (toVertexModifier.X - fromVertexModifier.X) * meshFrame.Amount;
                        float y = bv.Position.Y + fromVertexModifier.Y + (toVertexModifier.Y - fromVertexModifier.Y) * meshFrame.Amount;
                        sumX += (x * world.A + y * world.B + position.X) * bv.Weight;
                        sumY += (x * world.C + y * world.D + position.Y) * bv.Weight;
                    }

                    // Add vertex
                    (*vertices).Position.X = sumX;
                    (*vertices).Position.Y = sumY;
                    (*vertices).TextureCoordinates = smv.TextureCoordinates;
                    (*vertices).Color = color;
                    vertices++;
                }
            }
        }

        #endregion

        #region Public Methods

        public unsafe void Draw(Color color, IPrimitiveBatcher batcher)
        {
            // Nothing is reserved or drawn unless both a mesh and bone models are set.
            if (_mesh != null && BoneModels != null)
            {
                // Allocate space for mesh
                int[] indices = _mesh.Indices;
                int indexCount = indices.Length;
                int vertexCount = _mesh.SkinnedMeshVertices.Length;
                // Reserves exactly as many indices and vertices as the mesh has, using its
                // primitive type and texture.
                batcher.PrepareBatch(_mesh.PrimitiveType, _mesh.Texture, indexCount, vertexCount);
                PrimitiveBuffer buffer = batcher.AllocBuffer(indexCount, vertexCount);

                // Prepare indices
                ushort* indicesPtr = (ushort*)buffer.Indices;
                // Mesh indices count from the mesh's own first vertex, so each is shifted by where
                // this mesh's vertices start in the shared buffer. They are written as 16-bit
                // values, so a shifted index must stay below 65536.
                int baseVertex = buffer.BaseVertex;
                for (int i = 0; i < indices.Length; i++)
                {
                    *indicesPtr++ = (ushort)(indices[i] + baseVertex);
                }

                // Prepare vertices
                if (MeshFrame.Amount == 0.0f || MeshFrame.FromFrame == MeshFrame.ToFrame)
                {
                    SetFrame(buffer.Vertices, ref color, MeshFrame.FromFrame);
                }
                else
                {
                    if (MeshFrame.Amount == 1.0f)
                    {
                        SetFrame(buffer.Vertices, ref color, MeshFrame.ToFrame);
                    }
                    else
                    {
                        InterpolateFrame(buffer.Vertices, ref color, ref MeshFrame);
                    }
                }
            }
        }

        #endregion
    }
}
