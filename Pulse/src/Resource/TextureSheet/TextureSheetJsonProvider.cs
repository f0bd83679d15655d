/*
 * Turns a JSON-derived dictionary into a TextureSheetResource. JsonDeserializer reads the
 * dictionary as an array of TextureFrameDescription. Each entry is then copied into a
 * TextureFrameResource with its texture name and a Rectangle built from the source rect's X, Y,
 * Width and Height. A null dictionary yields null rather than an empty sheet.
 */
using System.Collections.Generic;
using Pulse.Json;

namespace Pulse.Resource.TextureSheet
{
    public static class TextureSheetJsonProvider
    {
        public static TextureSheetResource GetTextureSheet(Dictionary<string, object> dict)
        {
            if (dict != null)
            {
                TextureFrameDescription[] frames = JsonDeserializer.Deserialize<TextureFrameDescription[]>(dict);
                TextureFrameResource[] textureFrames = new TextureFrameResource[frames.Length];
                for (int i = 0; i < frames.Length; i++)
                {
                    TextureFrameDescription frame = frames[i];
                    textureFrames[i] = new TextureFrameResource
                    {
                        TextureName = frame.TextureName,
                        SourceFrame = new Rectangle(frame.SourceRect.X, frame.SourceRect.Y, frame.SourceRect.Width, frame.SourceRect.Height)
                    };
                }
                return new TextureSheetResource(textureFrames);
            }
            return null;
        }
    }
}
