/*
 * Tests how DefaultResourceProvider reads scene and texture-sheet JSON from streams. Scene actions
 * become typed resources chosen by their "type" field. Property, duration, operation, time
 * function and its parameters, and start and end values are read into fields. A sequence refers to
 * other actions by their index in the same array. Each texture-sheet entry becomes one frame whose
 * source rectangle comes from "sourceRect". A frame without a name is rejected with
 * FormatException.
 */
using System;
using System.IO;
using System.Text;
using Pulse.Media;
using Pulse.Resource.SceneJson;
using Xunit;

namespace Solrivex.Tests.Engine
{
    public class SceneLoadingTests
    {
        /// <summary>
        /// Turns the JSON text into a UTF-8 stream, the form the provider reads.
        /// </summary>
        private static Stream Json(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));

        [Fact]
        public void SceneActionsAreReadAsTheirDeclaredKinds()
        {
            var scene = new DefaultResourceProvider().GetSceneResource(Json(@"{
                ""actions"": [
                    { ""type"": ""interpolate"", ""property"": ""Scale"", ""start"": 0, ""end"": 1.5,
                      ""duration"": 300, ""operation"": ""Mult"", ""timeFunction"": ""QuadOut"",
                      ""timeParameters"": [0.25, 1] },
                    { ""type"": ""no-such-action"" },
                    { ""type"": ""sequence"", ""actions"": [0, 2] }
                ]
            }"));

            var interpolate = Assert.IsType<InterpolateActionResource>(scene.Actions[0]);
            Assert.Equal("Scale", interpolate.PropertyName);
            Assert.Equal(300, interpolate.Duration);
            Assert.Equal(Operation.Mult, interpolate.Operation);
            Assert.Equal(TimeFunctionType.QuadOut, interpolate.TimeFunction);
            Assert.Equal(new[] { 0.25f, 1f }, interpolate.TimeFunctionParameters);
            Assert.Equal(0, interpolate.StartValue);
            Assert.Equal(1.5m, interpolate.EndValue);
            // An unknown kind keeps its slot, so the indices other entries use still line up.
            Assert.Null(scene.Actions[1]);
            // The sequence refers to actions by array index: 0 is the interpolate action and 2 is
            // the sequence itself.
            Assert.Equal(new[] { 0, 2 }, Assert.IsType<SequenceActionResource>(scene.Actions[2]).Actions);
        }

        [Fact]
        public void TextureSheetFramesComeFromTheirSourceRectangles()
        {
            var sheet = new DefaultResourceProvider().GetTextureSheet(Json(
                @"{ ""coin"": { ""name"": ""coins.png"", ""sourceRect"": { ""x"": 4, ""y"": 8, ""w"": 32, ""h"": 16 } } }"));

            var frame = Assert.Single(sheet.TextureFrames);
            Assert.Equal("coins.png", frame.TextureName);
            // x, y, w and h map in that order to the rectangle's position and size: (4, 8, 32,
            // 16).
            Assert.Equal(new Pulse.Rectangle(4, 8, 32, 16), frame.SourceFrame);
        }

        [Fact]
        public void TextureSheetFrameWithoutItsRequiredNameIsRejected()
        {
            var provider = new DefaultResourceProvider();

            // The entry has a sourceRect but no "name", and reading the whole sheet fails on it.
            Assert.Throws<FormatException>(() => provider.GetTextureSheet(Json(@"{ ""coin"": { ""sourceRect"": { ""x"": 0 } } }")));
        }
    }
}
