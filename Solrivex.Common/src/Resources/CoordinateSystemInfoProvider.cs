/*
 * Reads the height of the resource coordinate system from the first line of the "resolutions"
 * content file, and exposes that height as a number and as a path string.
 */
using System;
using System.IO;
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;

namespace Solrivex.Common.Resources
{
    public class CoordinateSystemInfoProvider : ICoordinateSystemInfoProvider
    {
        private Game _game;

        /// <summary>
        /// Must run before CoordinateSystemHeight or ResPath are read; until then the height is 0.
        /// </summary>
        public void Initialize(Game game)
        {
            _game = game;
            CoordinateSystemHeight = DetectCoordinateSystemHeight();
        }

        public int CoordinateSystemHeight { get; private set; }

        public string ResPath
        {
            // The path segment is the bare height, for example "640".
            get { return CoordinateSystemHeight.ToString(); }
        }

        private int DetectCoordinateSystemHeight()
        {
            try
            {
                using (var stream = _game.ContentManager.OpenStream("resolutions"))
                {
                    using (var sr = new StreamReader(stream))
                    {
                        var systemHeight = Int32.Parse(sr.ReadLine().Trim());
                        return systemHeight;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure (missing file, empty or non-numeric first line) is rethrown as an
                // IOException that keeps the original exception as its inner exception.
                throw new IOException("Unable to determine resource coordinate system. Check 'resolutions' file Assets root", e);
            }
        }
    }
}
