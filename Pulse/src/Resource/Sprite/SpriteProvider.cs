/*
 * Loads a sprite sheet, meaning a texture name plus each frame's source rectangle, offset, size
 * and nine-patch rectangle, into a SpriteResource from one of two inputs. SpriteBinaryProvider
 * checks an 8-byte signature and parses a length-prefixed binary layout. SpriteFramesJsonProvider
 * maps a parsed JSON dictionary onto the same frame objects.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;

using Pulse.Json;
using Pulse.Resource.CommonJson;

namespace Pulse.Resource.Sprite
{
	static public class SpriteBinaryProvider
	{
		static private readonly int IdLength = 8;
		static private readonly int CommonPartSize = 36;

		/// <summary>
		/// Reads IdLength bytes and compares them with a fixed signature. The stream is left past
		/// those bytes, so it must be moved back before GetSpriteResource, which skips the
		/// signature itself.
		/// </summary>
		static public bool IsCompatible(Stream st)
		{
			byte[] format = new byte[] { 0x42, 0x49, 0x4E, 0x46, 0x53, 0x50, 0x52, 0x46 };
			byte[] sign = new Byte[IdLength];

			st.Read(sign, 0, IdLength);
			for(int i = 0; i < IdLength; ++i)
			{
				if(sign[i] != format[i]) return false;
			}
			return true;
		}

		/// <summary>
		/// After the signature the layout is an int16 name length, the UTF-8 name, an int16 frame
		/// count, then the frames, each an int16 size followed by that many bytes. BinaryReader
		/// reads little-endian, and disposing it also closes st.
		/// </summary>
		static public SpriteResource GetSpriteResource(Stream st)
		{
			using(BinaryReader br = new BinaryReader(st))
			{
				br.ReadBytes(IdLength);

				int position = IdLength;
				int stLength = (int)st.Length;

				short textureNameSize = br.ReadInt16();
				byte[] textureNameBytes = new byte[textureNameSize];
				br.Read(textureNameBytes, 0, textureNameSize);
				string textureName = System.Text.Encoding.UTF8.GetString(textureNameBytes, 0, textureNameBytes.Length);

				int framesCount = br.ReadInt16();
				SpriteFrameResource[] frames = new SpriteFrameResource[framesCount];
				// The +4 covers the two int16 fields, name length and frame count.
				position += textureNameSize + 4;

				// Parsing stops once position reaches the stream length, and any frames not
				// reached leave null slots.
				for(int i = 0; i < framesCount && position < stLength; ++i)
				{
					short frameSize = br.ReadInt16();

					// These eight int32 values, plus two reserved bytes and the int16 metadata
					// size, make up the 36-byte CommonPartSize.
					Rectangle sourceRectangle = new Rectangle(br.ReadInt32(), br.ReadInt32(), br.ReadInt32(), br.ReadInt32());
					Point offset = new Point(br.ReadInt32(), br.ReadInt32());
					Size dimension = new Size(br.ReadInt32(), br.ReadInt32());

					//reserved
					br.ReadByte();
					br.ReadByte();

					short optionalMetadataSize = br.ReadInt16();
					// A metadata size of zero means every byte after the common part is metadata,
					// which also leaves no room for a nine-patch below.
					if(optionalMetadataSize == 0) optionalMetadataSize = (short)(frameSize - CommonPartSize);
					if(optionalMetadataSize > 0)
					{
						br.ReadBytes(optionalMetadataSize);
					}
					Rectangle ninePatch = Rectangle.Empty;
					// The nine-patch, a bool flag followed by four int32, is read only when bytes
					// remain after the common part and metadata. For example, frameSize 61 with
					// metadata size 8 skips 8 bytes; then 61 > 44, so the flag and its rectangle,
					// 17 bytes, fill the rest of the frame.
					if(frameSize > CommonPartSize + optionalMetadataSize)
					{
						if(br.ReadBoolean()) ninePatch = new Rectangle(br.ReadInt32(), br.ReadInt32(), br.ReadInt32(), br.ReadInt32());;
					}
					frames[i] = new SpriteFrameResource()
					{
						SourceRectangle = sourceRectangle,
						Offset = offset,
						Dimension = dimension,
						NinePatch = ninePatch
					};
					// The +2 accounts for the int16 frame size itself, which frameSize does not
					// include.
					position += frameSize + 2;
				}
				return new SpriteResource(textureName, frames);
			}
		}
	}

	public class SpriteFrameDescription
	{
		/// <summary>
		/// The frame, offset and size keys are required; ninePatch is not.
		/// </summary>
		[JsonMember("frame", IsRequired = true)]
		public RectangleDescription SourceRectangle;
		[JsonMember("spriteSourceSize", IsRequired = true)]
		public PointDescription Offset;
		[JsonMember("sourceSize", IsRequired = true)]
		public SizeDescription Dimension;
		[JsonMember("ninePatch", IsRequired = false)]
		public RectangleDescription NinePatch;
	}

	public class SpriteFramesDescription
	{
		[JsonMember("meta", IsRequired = true)]
		public MetaInfo MetaInfo;
		[JsonMember("frames", IsRequired = true)]
		public SpriteFrameDescription[] SpriteFrames;
	}

	static public class SpriteFramesJsonProvider
	{
		/// <summary>
		/// A null dictionary gives null. Each JSON frame becomes a SpriteFrameResource at the same
		/// index, with its description fields copied into System.Drawing Rectangle, Point and Size.
		/// </summary>
		static public SpriteResource GetSpriteResource(Dictionary<string, object> dict)
		{
			if(dict != null)
			{
				SpriteFramesDescription spriteDescription = JsonDeserializer.Deserialize<SpriteFramesDescription>(dict);

				string textureName = spriteDescription.MetaInfo.TextureName;
				SpriteFrameDescription[] framesDescription = spriteDescription.SpriteFrames;

				int framesCount = framesDescription.Length;

				SpriteFrameResource[] frames = new SpriteFrameResource[framesCount];

				for(int f = 0; f < framesCount; ++f)
				{
					SpriteFrameDescription frame = framesDescription[f];
					SpriteFrameResource resourceFrame = new SpriteFrameResource()
					{
						SourceRectangle = new Rectangle(frame.SourceRectangle.X, frame.SourceRectangle.Y, frame.SourceRectangle.Width, frame.SourceRectangle.Height),
						Offset = new Point(frame.Offset.X, frame.Offset.Y),
						Dimension = new Size(frame.Dimension.Width, frame.Dimension.Height),
						NinePatch = new Rectangle(frame.NinePatch.X, frame.NinePatch.Y, frame.NinePatch.Width, frame.NinePatch.Height)
					};
					frames[f] = resourceFrame;
				}
				return new SpriteResource(textureName, frames);
			}
			else return null;
		}
	}

	public class SpriteResource
	{
		public readonly string TextureName;
		public readonly SpriteFrameResource[] Frames;

		public SpriteResource(string textureName, SpriteFrameResource[] frames)
		{
			TextureName = textureName;
			Frames = frames;
		}
	}
}
