/*
 * Turns a stream into one typed resource per call, with a separate method for each resource kind,
 * such as scenes, sprites, meshes and particle systems.
 */
using System.IO;
using Pulse.Graphics;
using Pulse.Resource.Mesh;
using Pulse.Resource.Particles;
using Pulse.Resource.SceneJson;
using Pulse.Resource.SkinnedMesh;
using Pulse.Resource.Sprite;
using Pulse.Resource.TextureSheet;

namespace Pulse.Media;

public interface IResourceProvider
{
	SceneResource GetSceneResource(Stream stream);

	SpriteResource GetSpriteResource(Stream stream);

	PolylineSheet GetPolylineSheet(Stream stream);

	TextureSheetResource GetTextureSheet(Stream stream);

	MeshResource GetMeshResource(Stream stream);

	SkinnedMeshResource GetSkinnedMeshResource(Stream stream);

	ParticlesResource GetParticlesResource(Stream stream);
}
