/*
 * Tests that ResponseConverterFactory stores converters under their pair of input and output types
 * and hands back the converter for an exact pair.
 */
using System.Collections.Generic;
using ReelEngine.NetAPI;
using Xunit;

namespace Solrivex.Tests.Reels
{
    public class ResponseConverterFactoryTests
    {
        class WinTotal : IResponseConverter<List<Line>, int>
        {
            public int ConvertObject(List<Line> obj)
            {
                var sum = 0;
                // Adds up WinAmount over every line. An empty list gives 0.
                obj.ForEach(l => sum += l.WinAmount);
                return sum;
            }
        }

        [Fact]
        public void ConverterIsFoundByItsInputAndOutputTypes()
        {
            var factory = new ResponseConverterFactory();
            factory.Register<List<Line>, int>(new WinTotal());

            var converter = factory.GetConverter<List<Line>, int>();

            // 3 + 4 = 7.
            Assert.Equal(7, converter.ConvertObject(new List<Line> { new Line { WinAmount = 3 }, new Line { WinAmount = 4 } }));
        }

        [Fact]
        public void AskingForAnUnregisteredTypePairThrows()
        {
            var factory = new ResponseConverterFactory();
            factory.Register<List<Line>, int>(new WinTotal());

            // The input type is registered but the output type differs. The lookup fails, so both
            // types together form the key.
            Assert.Throws<KeyNotFoundException>(() => factory.GetConverter<List<Line>, string>());
        }
    }
}
