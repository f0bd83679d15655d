/*
 * Builds an EmotionParticles tree from a particles resource decoded by the IResourceProvider.
 * ReadFromResource walks the resource nodes recursively. For each node it loads the optional
 * sprite sheet and color mask relative to the resource's directory, and it builds the birth and
 * death subtrees before the node itself.
 */
using Pulse.Graphics;
using Pulse.Images;
using Pulse.Media;
using Pulse.Particles.Emotion;
using Pulse.Resource.Particles;

namespace Pulse.Content
{
	public class ParticlesReader : IContentTypeReader<EmotionParticles>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public EmotionParticles ReadType(ContentReader reader, object instance)
		{
			MediaProviders mediaProviders = reader.ContentManager.MediaProviders;
			IResourceProvider provider = mediaProviders.GetProvider<IResourceProvider>();
			ParticlesResource resource = provider.GetParticlesResource(reader.BaseStream);
			if (resource != null)
			{
				AbstractContentManager content = reader.ContentManager;
				string dirName = content.GetDirectoryName(reader.ResourceInfo.Name);
				return ReadFromResource(resource.Root, resource.Emitters, dirName, content);
			}
			return null;
		}

		private static EmotionParticles ReadFromResource(ParticleResourceNode node, Emitter[] emitters,
			string directory, IContentManager manager)
		{
			// A null node ends the recursion, so a node without Birth or Death gets null for that
			// branch.
			if (node != null)
			{
				SpriteFrameSheet frames = null;
				Image mask = null;
				// An empty or missing name leaves the sprite or mask null instead of trying a
				// load.
				if (!string.IsNullOrEmpty(node.SpriteName))
				{
					string spriteName = manager.CombinePath(directory, node.SpriteName);
					frames = manager.Load<SpriteFrameSheet>(spriteName);
				}
				if (!string.IsNullOrEmpty(node.ColorMaskName))
				{
					string maskName = manager.CombinePath(directory, node.ColorMaskName);
					mask = manager.Load<Image>(maskName);
				}
				EmotionParticles birth = ReadFromResource(node.Birth, emitters, directory, manager);
				EmotionParticles death = ReadFromResource(node.Death, emitters, directory, manager);
				// Every node indexes into one shared emitters array. An index out of range throws,
				// and LoadFromStream turns that into a null result.
				Emitter emitter = emitters[node.EmitterIndex];
				return new EmotionParticles(emitter, frames, mask,
														  node.ParticlesFlags,
														  node.MaxParticlesCount,
														  birth, death);
			}
			return null;
		}
	}
}
