/*
 * Builds a SkinnedMeshResource from a parsed JSON dictionary. JsonDeserializer first fills a
 * SkinnedMeshDescription. GetSkinnedMeshResource then copies mesh vertices, bone vertices and the
 * optional frames into engine types, keeping each array's length and order. It passes the texture
 * name, primitive type and indices through unchanged.
 */
using System.Collections.Generic;

using Pulse.Json;
using Pulse.Resource.CommonJson;
using Pulse.Graphics;

namespace Pulse.Resource.SkinnedMesh
{
	public class SkinnedMeshDescription
	{
		[JsonMember("texture")]
		public string TextureName = null;
		[JsonMember("type")]
		public PrimitiveType PrimitiveType;
		/// <summary>
		/// Indices, mesh vertices and bone vertices are flagged IsRequired; the texture and frames
		/// are not.
		/// </summary>
		[JsonMember("indices", IsRequired = true)]
		public int[] Indices;
		[JsonMember("smVertices", IsRequired = true)]
		public SkinnedMeshVertexDescription[] SkinnedMeshVertices;
		[JsonMember("bVertices", IsRequired = true)]
		public BoneVertexDescription[] BoneVertices;
		/// <summary>
		/// Jagged array: one inner array of 2D positions per frame, and inner arrays are copied at
		/// their own lengths.
		/// </summary>
		[JsonMember("frames")]
		public Vector2DDescription[][] Frames;
	}

	static public class SkinnedMeshJsonProvider
	{
		static public SkinnedMeshResource GetSkinnedMeshResource(Dictionary<string, object> dict)
		{
			if(dict != null)
			{
				SkinnedMeshDescription desc = JsonDeserializer.Deserialize<SkinnedMeshDescription>(dict);
				// Each mesh vertex takes its bone vertex count and its U,V texture coordinates
				// from its description.
				SkinnedMeshVertex[] vertices = new SkinnedMeshVertex[desc.SkinnedMeshVertices.Length];

				for(int i = 0; i < vertices.Length; ++i)
				{
					SkinnedMeshVertexDescription vDesc = desc.SkinnedMeshVertices[i];
					vertices[i] = new SkinnedMeshVertex()
					{
						BoneVertexCount = vDesc.BoneVertexCount,
						TextureCoordinates = new Vector2D(vDesc.U, vDesc.V)
					};
				}

				BoneVertex[] boneVertices = new BoneVertex[desc.BoneVertices.Length];

				for(int i = 0; i < boneVertices.Length; ++i)
				{
					BoneVertexDescription bDesc = desc.BoneVertices[i];
					// Each bone vertex copies its bone index, X,Y position and weight.
					boneVertices[i] = new BoneVertex()
					{
						BoneIndex = bDesc.BoneIndex,
						Position = new Vector2D(bDesc.X, bDesc.Y),
						Weight = bDesc.Weight
					};
				}

				// Frames stays null when the JSON had none, and the resource then receives null.
				Vector2D[][] frames = null;
				if(desc.Frames != null)
				{
					frames = new Vector2D[desc.Frames.Length][];

					for(int f = 0; f < desc.Frames.Length; ++f)
					{
						Vector2DDescription[] srcFrame = desc.Frames[f];
						Vector2D[] dstFrame = new Vector2D[srcFrame.Length];
						for(int i = 0; i < srcFrame.Length; ++i)
						{
							Vector2DDescription srcVertex = srcFrame[i];
							dstFrame[i] = new Vector2D(srcVertex.X, srcVertex.Y);
						}
						frames[f] = dstFrame;
					}
				}

				// The indices array is handed over as deserialized, not copied.
				return new SkinnedMeshResource(desc.TextureName, desc.PrimitiveType, desc.Indices, vertices, boneVertices, frames);
			}
			else return null;
		}
	}

	/// <summary>
	/// The fields are readonly, but the arrays they hold can still be modified in place.
	/// </summary>
	public class SkinnedMeshResource
	{
		public readonly string TextureName;
		public readonly PrimitiveType PrimitiveType;
		public readonly int[] Indices;
		public readonly SkinnedMeshVertex[] SkinnedMeshVertices;
		public readonly BoneVertex[] BoneVertices;
		public readonly Vector2D[][] Frames;

		public SkinnedMeshResource(string textureName, PrimitiveType primitiveType, int[] indices, SkinnedMeshVertex[] skinnedMeshVertices, BoneVertex[] boneVertices, Vector2D[][] frames)
		{
			TextureName = textureName;
			PrimitiveType = primitiveType;
			Indices = indices;
			SkinnedMeshVertices = skinnedMeshVertices;
			BoneVertices = boneVertices;
			Frames = frames;
		}
	}
}
