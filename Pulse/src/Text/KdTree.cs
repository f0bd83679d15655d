namespace Pulse.Text
{
    /// <summary>
    /// Packs rectangles into one area (a texture) with a binary tree: each insert takes the first
    /// free leaf that is large enough and splits off the rest of it along the longer leftover
    /// side. Nothing is ever freed; the whole tree is replaced to start over.
    /// </summary>
    internal class KdTree
    {
        public readonly Rectangle Frame;

        private KdTree _first;
        private KdTree _second;
        private bool _occupied;

        public KdTree (Rectangle frame)
        {
            Frame = frame;
        }

        /// <summary>
        /// The node whose Frame now holds a size-sized rectangle (at its top-left corner), or null
        /// when no free place is large enough.
        /// </summary>
        public KdTree Insert (Size size)
        {
            if (_first != null)
                return _first.Insert (size) ?? _second.Insert (size);

            if (_occupied || size.Width > Frame.Width || size.Height > Frame.Height)
                return null;

            if (size.Width == Frame.Width && size.Height == Frame.Height)
            {
                _occupied = true;
                return this;
            }

            int freeWidth = Frame.Width - size.Width;
            int freeHeight = Frame.Height - size.Height;
            if (freeWidth > freeHeight)
            {
                _first = new KdTree (new Rectangle (Frame.X, Frame.Y, size.Width, Frame.Height));
                _second = new KdTree (new Rectangle (Frame.X + size.Width, Frame.Y, freeWidth, Frame.Height));
            }
            else
            {
                _first = new KdTree (new Rectangle (Frame.X, Frame.Y, Frame.Width, size.Height));
                _second = new KdTree (new Rectangle (Frame.X, Frame.Y + size.Height, Frame.Width, freeHeight));
            }

            return _first.Insert (size);
        }

        /// <summary>
        /// The largest (by area) free place left, or an empty rectangle when none is.
        /// </summary>
        public Rectangle MaxFreeNodeFrame
        {
            get
            {
                if (_first != null)
                {
                    var first = _first.MaxFreeNodeFrame;
                    var second = _second.MaxFreeNodeFrame;
                    return (long)first.Width * first.Height >= (long)second.Width * second.Height ? first : second;
                }

                return _occupied ? Rectangle.Empty : Frame;
            }
        }
    }
}
