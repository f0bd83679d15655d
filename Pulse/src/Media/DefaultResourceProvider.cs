using System.Collections.Generic;
using System.IO;
using Pulse.Graphics;
using Pulse.Json;
using Pulse.Resource.Mesh;
using Pulse.Resource.Particles;
using Pulse.Resource.Polyline;
using Pulse.Resource.SceneJson;
using Pulse.Resource.SkinnedMesh;
using Pulse.Resource.Sprite;
using Pulse.Resource.TextureSheet;

namespace Pulse.Media
{
	/// <summary>
	/// Reads the engine's resource files: JSON documents handed to the matching JSON provider;
	/// sprite sheets may also come in the binary sprite format.
	/// </summary>
	public class DefaultResourceProvider : IResourceProvider
	{
		private static Dictionary<string, object> ReadJson(Stream stream)
		{
			return new JsonReader().Read(stream) as Dictionary<string, object>;
		}

		public SceneResource GetSceneResource(Stream stream)
		{
			return new JsonSceneProvider().GetSceneResource(ReadJson(stream));
		}

		public SpriteResource GetSpriteResource(Stream stream)
		{
			stream.Seek(0L, SeekOrigin.Begin);
			if (SpriteBinaryProvider.IsCompatible(stream))
			{
				stream.Seek(0L, SeekOrigin.Begin);
				return SpriteBinaryProvider.GetSpriteResource(stream);
			}

			stream.Seek(0L, SeekOrigin.Begin);
			return SpriteFramesJsonProvider.GetSpriteResource(ReadJson(stream));
		}

		public PolylineSheet GetPolylineSheet(Stream stream)
		{
			return PolylineSheetJsonProvider.GetPolylineSheet(ReadJson(stream));
		}

		public TextureSheetResource GetTextureSheet(Stream stream)
		{
			return TextureSheetJsonProvider.GetTextureSheet(ReadJson(stream));
		}

		public MeshResource GetMeshResource(Stream stream)
		{
			return MeshJsonProvider.GetMeshResource(ReadJson(stream));
		}

		public SkinnedMeshResource GetSkinnedMeshResource(Stream stream)
		{
			return SkinnedMeshJsonProvider.GetSkinnedMeshResource(ReadJson(stream));
		}

		public ParticlesResource GetParticlesResource(Stream stream)
		{
			return ParticlesJsonProvider.GetParticlesResource(ReadJson(stream));
		}
	}
}
