/*
 * Wraps a reel configuration and pads each reel with hidden rows above and below the visible area,
 * sized from the vertical offset. The constructor works out the padded row count and the resulting
 * slot size once, and most other members forward to the wrapped configuration. The two subclasses
 * precompute a slot size for each reel from that reel's symbol height. One uses the padded row
 * count and the other the wrapped row count plus the padding.
 */
using Pulse;
using System;
using System.Collections.Generic;
using reelengine.pcl.src.GameComponents;


namespace ReelEngine.GameComponents
{
    public class InternalReelsConfig : IReelsConfig, ISlotGameConfig
    {
        /// <summary>
        /// Wrapped configuration that most members forward to; the subclass constructors also read
        /// it.
        /// </summary>
        protected IReelsConfig Config;

        protected readonly Vector2D _slotSize;
        protected readonly uint _lineCount;
        protected readonly uint _additionalUpLines;
        protected readonly uint _additionalBottomLines;

        public InternalReelsConfig(IReelsConfig config)
        {
            Config = config;

            // Hidden rows above are the absolute vertical offset measured in symbol heights, then
            // rounded; e.g. offset -150 with symbol height 100 gives 1.5, which Math.Round turns
            // into 2 (it rounds halves to even, so 2.5 also gives 2).
            _additionalUpLines = (uint)Math.Round(Math.Abs(config.Offset.Y) / config.SymbolSize.Y);
            // Padding is symmetric: the same number of hidden rows goes below.
            _additionalBottomLines = _additionalUpLines;

            // Visible rows (slot height over symbol height, rounded) plus both paddings; e.g. slot
            // height 300, symbol height 100 and one padding row each side give 3 + 1 + 1 = 5.
            _lineCount = (uint)Math.Round(config.SlotSize.Y / config.SymbolSize.Y) + _additionalUpLines + _additionalBottomLines;

            // Keeps the wrapped width, but the height is the padded row count times the symbol
            // height, e.g. 5 × 100 = 500.
            _slotSize = new Vector2D(config.SlotSize.X, config.SymbolSize.Y * _lineCount);
        }

        public virtual uint GroupsCount
        {
            get
            {
                return Config.GroupsCount;
            }
        }

        public virtual uint MaxIconsPerGroup
        {
            get
            {
                return Config.MaxIconsPerGroup;
            }
        }

        /// <summary>
        /// How many reels on slot
        /// </summary>
        public virtual uint ReelCount
        {
            get
            {
                return Config.ReelCount;
            }
        }

        /// <summary>
        /// How many icons in one reel
        /// </summary>
        public virtual uint LineCount
        {
            get
            {
                // Returns the padded row count, not the wrapped configuration's row count.
                return _lineCount;
            }
        }

        public virtual uint IconsCount
        {
            get
            {
                // Uses the wrapped configuration's row count, so hidden padding rows are not
                // counted here, unlike LineCount.
                return Config.ReelCount * Config.LineCount;
            }
        }

        public Vector2D[] ReelsOffset
        {
            get
            {
                return Config.ReelsOffset;
            }
        }

        /// <summary>
        /// Size of View that limits the visible part of whole reel
        /// </summary>
        public virtual Vector2D SlotSize
        {
            get
            {
                return _slotSize;
            }
        }

        public virtual List<Vector2D> SlotSizeByReel
        {
            get
            {
                // Returns a new empty list on every read; both subclasses override this with
                // precomputed per-reel sizes.
                return new List<Vector2D>();
            }
        }

        public virtual List<Vector2D> SymbolSizeByReel
        {
            get
            {
                return Config.SymbolSizeByReel;
            }
        }

        /// <summary>
        /// Size of view that limits the visible part of item in the reel
        /// </summary>
        public virtual Vector2D SymbolSize
        {
            get
            {
                return Config.SymbolSize;
            }
        }

        public virtual Vector2D Offset
        {
            get
            {
                return Config.Offset;
            }
        }

        public virtual List<Vector2D> OffsetByReel
        {
            get
            {
                return Config.OffsetByReel;
            }
        }

        /// <summary>
        /// Additional hidden lines. It is useful in case of Free Spin or other animation requiring a smooth changing of the look
        /// </summary>
        public virtual uint AdditionalLines
        {
            get
            {
                // Sum of both paddings, e.g. 2 with one hidden row above and one below.
                return _additionalUpLines + _additionalBottomLines;
            }
        }

        public virtual uint AdditionalUpLines
        {
            get
            {
                return _additionalUpLines;
            }
        }

        public uint AdditionalBottomLines
        {
            get
            {
                return _additionalBottomLines;
            }
        }

        /// <summary>
        /// Setup fps for reel animations
        /// </summary>
        public virtual float Fps
        {
            get
            {
                return Config.Fps;
            }
        }

        /// <summary>
        /// Easing function for start speed when slot spining. EasingFunc(time, startValue, valueChange).
        /// </summary>
        public virtual Func<float, float, float, float> GetStartEasing(int reelIndex)
        {
            return Config.GetStartEasing(reelIndex);
        }

        /// <summary>
        /// Easing function for stop speed when slot spining. EasingFunc(time, startValue, valueChange).
        /// </summary>
        public virtual Func<float, float, float, float> GetStopEasing(int reelIndex)
        {
            return Config.GetStopEasing(reelIndex);
        }

        /// <summary>
        /// Easing function for collapse stop speed when slot spining. EasingFunc(time, startValue, valueChange).
        /// </summary>
        public virtual Func<float, float, float, float> GetCollapseStopEasing(int reelIndex)
        {
            return Config.GetCollapseStopEasing(reelIndex);
        }
    }

    public class InternalReelsConfigV2 : InternalReelsConfig
    {
        private readonly List<Vector2D> _slotSizeByReel;

        public InternalReelsConfigV2(IReelsConfig config) : base(config)
        {
            // One entry per reel; SymbolSizeByReel needs at least ReelCount entries, or the list
            // indexer throws.
            _slotSizeByReel = new List<Vector2D>();
            // Each reel keeps the shared slot width, but its height is its own symbol height times
            // the padded row count; e.g. symbol height 80 and 5 rows give 400.
            for (var i = 0; i < Config.ReelCount; i++)
                _slotSizeByReel.Add(new Vector2D(config.SlotSize.X,
                    config.SymbolSizeByReel[i].Y * _lineCount));
        }

        public override List<Vector2D> SlotSizeByReel
        {
            get
            {
                return _slotSizeByReel;
            }
        }
    }

    public sealed class InternalReelsConfigMegaways : InternalReelsConfig
    {
        private readonly List<Vector2D> _slotSizeByReel;

        public InternalReelsConfigMegaways(IReelsConfig config) : base(config)
        {
            _slotSizeByReel = new List<Vector2D>();
            // Height uses the wrapped row count plus both paddings, which can differ from the
            // padded LineCount; e.g. wrapped row count 6, padding 2 and symbol height 80 give 8 ×
            // 80 = 640.
            for (var i = 0; i < Config.ReelCount; i++)
                _slotSizeByReel.Add(new Vector2D(config.SlotSize.X,
                    config.SymbolSizeByReel[i].Y * (config.LineCount + AdditionalLines)));
        }

        public override List<Vector2D> SlotSizeByReel
        {
            get
            {
                return _slotSizeByReel;
            }
        }
    }
}
