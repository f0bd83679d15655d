/*
 * Maps a requested resource type to the reader that decodes it. The constructor builds one
 * instance of each reader and a dictionary from exact type to a function returning that instance,
 * so every lookup for a type yields the same shared reader. DefaultManager is the instance each
 * AbstractContentManager starts with, so managers share these readers unless TypeReaderManager is
 * replaced.
 */
using System;
using System.Collections.Generic;
using Pulse.Audio;
using Pulse.BitmapFont;
using Pulse.Graphics;
using Pulse.Images;
using Pulse.Particles.Emotion;
using Pulse.Resource.Mesh;
using Pulse.Resource.Particles;
using Pulse.Resource.Sprite;
using Pulse.Resource.SceneJson;
using Pulse.Scene;
using Pulse.Text;
using Pulse.TtfFont;

namespace Pulse.Content
{
	public class ContentTypeReaderManager : IContentTypeReaderManager
	{
		public static readonly ContentTypeReaderManager DefaultManager = new ContentTypeReaderManager();

		/// <summary>
		/// Keys match the requested type exactly, with no search of base types or interfaces, so
		/// AbstractGlyphMap and BitmapGlyphMap each need their own entry.
		/// </summary>
		private readonly Dictionary<Type, Func<IContentTypeReader>> _readerFuncs;

		private readonly TextureReader _textureReader;
		private readonly SpriteFrameSheetReader _spriteReader;
		private readonly MeshReader _meshReader;
		private readonly SkinnedMeshReader _skinnedMeshReader;
		private readonly TextureSheetReader _textureSheetReader;
		private readonly ByteArrayReader _byteArrayReader;
		private readonly AbstractGlyphMapReader _abstractGlyphMapReader;
		private readonly GlyphMapReader _glyphMapReader;
		private readonly SoundReader _soundReader;
		private readonly TtfResourceReader _ttfResourceReader;
		private readonly TtfGlyphMapSourceReader _ttfGlyphMapSourceReader;
		private readonly TtfGlyphMapReader _ttfGlyphMapReader;
		private readonly ImageReader _imageReader;
		private readonly PolylineSheetReader _polylineReader;
		private readonly SceneResourceReader _sceneResourceReader;
		private readonly NodeReader _nodeReader;
		private readonly ParticlesReader _particlesReader;

		public ContentTypeReaderManager()
		{
			_textureReader = new TextureReader();
			_spriteReader = new SpriteFrameSheetReader();
			_meshReader = new MeshReader();
			_skinnedMeshReader = new SkinnedMeshReader();
			_textureSheetReader = new TextureSheetReader();
			_byteArrayReader = new ByteArrayReader();
			_soundReader = new SoundReader();
			_abstractGlyphMapReader = new AbstractGlyphMapReader();
			_glyphMapReader = new GlyphMapReader();
			_ttfResourceReader = new TtfResourceReader();
			_ttfGlyphMapSourceReader = new TtfGlyphMapSourceReader();
			_ttfGlyphMapReader = new TtfGlyphMapReader();
			_imageReader = new ImageReader();
			_polylineReader = new PolylineSheetReader();
			_sceneResourceReader = new SceneResourceReader();
			_nodeReader = new NodeReader();
			_particlesReader = new ParticlesReader();

			// Node and SceneResource have separate readers. NodeReader loads the SceneResource
			// through the manager, and that load reaches _sceneResourceReader.
			_readerFuncs = new Dictionary<Type, Func<IContentTypeReader>>
			{
				{ typeof(Texture2D), () => _textureReader },
				{ typeof(SpriteFrameSheet), () => _spriteReader },
				{ typeof(Mesh), () => _meshReader },
				{ typeof(SkinnedMesh), () => _skinnedMeshReader },
				{ typeof(TextureSheet), () => _textureSheetReader },
				{ typeof(byte[]), () => _byteArrayReader },
				{ typeof(AbstractGlyphMap), () => _abstractGlyphMapReader },
				{ typeof(BitmapGlyphMap), () => _glyphMapReader },
				{ typeof(SoundResource), () => _soundReader },
				{ typeof(TtfResource), () => _ttfResourceReader },
				{ typeof(TtfGlyphMapSource), () => _ttfGlyphMapSourceReader },
				{ typeof(TtfGlyphMap), () => _ttfGlyphMapReader },
				{ typeof(Image), () => _imageReader },
				{ typeof(PolylineSheet), () => _polylineReader },
				{ typeof(Node), () => _nodeReader },
				{ typeof(SceneResource), () => _sceneResourceReader },
				{ typeof(EmotionParticles), () => _particlesReader },
			};
		}

		/// <summary>
		/// Returns null for an unregistered type rather than throwing. LoadFromStream then fails on
		/// the null reader and logs the error, so the load yields null.
		/// </summary>
		public virtual IContentTypeReader GetReader(Type t)
		{
			Func<IContentTypeReader> func;
			_readerFuncs.TryGetValue(t, out func);
			return func != null ? func() : null;
		}

		/// <summary>
		/// Example: GetReader&lt;BitmapGlyphMap&gt;() returns _glyphMapReader cast to
		/// IContentTypeReader&lt;BitmapGlyphMap&gt;. An unregistered T gives null, because casting
		/// null succeeds. A registered reader of another type throws InvalidCastException.
		/// </summary>
		public IContentTypeReader<T> GetReader<T>()
		{
			return (IContentTypeReader<T>) GetReader(typeof (T));
		}
	}
}
