/*
 * Exposes the child scene nodes and click events of a page view built on the Node class, so other
 * code can reach the nodes without walking the tree. Each property only reads a private field and
 * hands it back, so what it returns depends entirely on what that field holds when it is read. The
 * properties follow one repeated sector shape and are then followed by page-level controls:
 * timers, buttons, progress bars, mission holders and offer panels. The nine parameterless click
 * events that close the list let outside code subscribe and unsubscribe, but only the declaring
 * class can raise them. No call order is enforced here, but a property read before its field is
 * assigned yields null.
 */
using System;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase: Node
    {
        /// <summary>
        /// Reads the field fresh on each access: nothing is looked up, created or cached here. A
        /// read before the field is assigned returns null, and later reads return whatever instance
        /// the field holds at that moment.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Sector_4sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_4sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        /// <summary>
        /// The three text properties of a sector are typed BitmapTextNode, while the grouping
        /// properties are plain Node. Only the text properties therefore expose text-specific
        /// members without a cast.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Sector_4sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_4sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        /// <summary>
        /// This per-sector timer text is a separate property from the page-level DoubleChargeTimer
        /// further down. The two return different fields, so writing to one leaves the other
        /// unchanged unless both fields hold the same node.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Sector_4sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_4sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        /// <summary>
        /// Node is a class, since this view derives from it, so the caller receives a reference to
        /// the same object the view holds. Changing visibility, state or children through it
        /// changes the live node, not a copy; only the field assignment itself is out of the
        /// caller's reach, because no setter exists.
        /// </summary>
        public Pulse.Scene.Node Sector_4sectorColorStates{
            get
            {
                return _sector_4sectorColorStates;
            }
        }
        /// <summary>
        /// Each sector repeats the same eight members: a root node, a playing-figure holder, two
        /// nested prize-state nodes, three text nodes and a colour-state node. Each name is the
        /// sector prefix followed by the remaining segments with no separators, so
        /// Sector_19sectorPrizeStatesprizeStatescoinPrizeText is the sector prefix plus three
        /// segments.
        /// </summary>
        public Pulse.Scene.Node Sector_19{
            get
            {
                return _sector_19;
            }
        }
        /// <summary>
        /// Like every accessor here, this property has only a getter. Outside code can use the
        /// holder node but cannot point the property at a different node.
        /// </summary>
        public Pulse.Scene.Node Sector_19playingFigureHolder{
            get
            {
                return _sector_19playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_19sectorPrizeStates{
            get
            {
                return _sector_19sectorPrizeStates;
            }
        }
        /// <summary>
        /// The nested prizeStates node gets its own accessor alongside its parent
        /// sectorPrizeStates. Code can address either level directly rather than reaching the inner
        /// one through the outer.
        /// </summary>
        public Pulse.Scene.Node Sector_19sectorPrizeStatesprizeStates{
            get
            {
                return _sector_19sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_19sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_19sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_19sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_19sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_19sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_19sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_19sectorColorStates{
            get
            {
                return _sector_19sectorColorStates;
            }
        }
        /// <summary>
        /// The sectors are declared in the order 19, 5, 18, 6, 17, 7, 16, 8, 15, 9, 14, 10, 13, 11,
        /// 12, so each consecutive pair sums to 24. Declaration order has no runtime effect, so a
        /// maintainer looking for a sector should search by name rather than scan for numeric
        /// order.
        /// </summary>
        public Pulse.Scene.Node Sector_5{
            get
            {
                return _sector_5;
            }
        }
        public Pulse.Scene.Node Sector_5playingFigureHolder{
            get
            {
                return _sector_5playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_5sectorPrizeStates{
            get
            {
                return _sector_5sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_5sectorPrizeStatesprizeStates{
            get
            {
                return _sector_5sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_5sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_5sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_5sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_5sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_5sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_5sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_5sectorColorStates{
            get
            {
                return _sector_5sectorColorStates;
            }
        }
        /// <summary>
        /// This page-level holder sits between the Sector_5 and Sector_18 groups, which shows that
        /// grouping in this list is not strict. The backing-field names follow one rule throughout:
        /// an underscore followed by the property name with its first letter lowered, as in
        /// YetiHolder to _yetiHolder and POStates to _pOStates. A new accessor that breaks this
        /// rule will not match the rest of the list.
        /// </summary>
        public Pulse.Scene.Node YetiHolder{
            get
            {
                return _yetiHolder;
            }
        }
        public Pulse.Scene.Node Sector_18{
            get
            {
                return _sector_18;
            }
        }
        public Pulse.Scene.Node Sector_18playingFigureHolder{
            get
            {
                return _sector_18playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_18sectorPrizeStates{
            get
            {
                return _sector_18sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_18sectorPrizeStatesprizeStates{
            get
            {
                return _sector_18sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_18sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_18sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_18sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_18sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_18sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_18sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_18sectorColorStates{
            get
            {
                return _sector_18sectorColorStates;
            }
        }
        /// <summary>
        /// Nothing here collects the sectors into an array or indexer. Code that treats every
        /// sector alike has to name each property, and adding a sector means adding all eight
        /// accessors in the same shape.
        /// </summary>
        public Pulse.Scene.Node Sector_6{
            get
            {
                return _sector_6;
            }
        }
        public Pulse.Scene.Node Sector_6playingFigureHolder{
            get
            {
                return _sector_6playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_6sectorPrizeStates{
            get
            {
                return _sector_6sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_6sectorPrizeStatesprizeStates{
            get
            {
                return _sector_6sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_6sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_6sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_6sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_6sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_6sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_6sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_6sectorColorStates{
            get
            {
                return _sector_6sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_17{
            get
            {
                return _sector_17;
            }
        }
        public Pulse.Scene.Node Sector_17playingFigureHolder{
            get
            {
                return _sector_17playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_17sectorPrizeStates{
            get
            {
                return _sector_17sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_17sectorPrizeStatesprizeStates{
            get
            {
                return _sector_17sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_17sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_17sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_17sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_17sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_17sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_17sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_17sectorColorStates{
            get
            {
                return _sector_17sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_7{
            get
            {
                return _sector_7;
            }
        }
        public Pulse.Scene.Node Sector_7playingFigureHolder{
            get
            {
                return _sector_7playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_7sectorPrizeStates{
            get
            {
                return _sector_7sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_7sectorPrizeStatesprizeStates{
            get
            {
                return _sector_7sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_7sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_7sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_7sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_7sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_7sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_7sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_7sectorColorStates{
            get
            {
                return _sector_7sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_16{
            get
            {
                return _sector_16;
            }
        }
        public Pulse.Scene.Node Sector_16playingFigureHolder{
            get
            {
                return _sector_16playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_16sectorPrizeStates{
            get
            {
                return _sector_16sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_16sectorPrizeStatesprizeStates{
            get
            {
                return _sector_16sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_16sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_16sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_16sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_16sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_16sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_16sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_16sectorColorStates{
            get
            {
                return _sector_16sectorColorStates;
            }
        }
        /// <summary>
        /// Sector_8 has the same eight-member shape as the others, so code written for one sector
        /// carries over by changing only the numeric prefix in each property name.
        /// </summary>
        public Pulse.Scene.Node Sector_8{
            get
            {
                return _sector_8;
            }
        }
        public Pulse.Scene.Node Sector_8playingFigureHolder{
            get
            {
                return _sector_8playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_8sectorPrizeStates{
            get
            {
                return _sector_8sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_8sectorPrizeStatesprizeStates{
            get
            {
                return _sector_8sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_8sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_8sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_8sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_8sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_8sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_8sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_8sectorColorStates{
            get
            {
                return _sector_8sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_15{
            get
            {
                return _sector_15;
            }
        }
        public Pulse.Scene.Node Sector_15playingFigureHolder{
            get
            {
                return _sector_15playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_15sectorPrizeStates{
            get
            {
                return _sector_15sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_15sectorPrizeStatesprizeStates{
            get
            {
                return _sector_15sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_15sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_15sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_15sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_15sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_15sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_15sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_15sectorColorStates{
            get
            {
                return _sector_15sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_9{
            get
            {
                return _sector_9;
            }
        }
        public Pulse.Scene.Node Sector_9playingFigureHolder{
            get
            {
                return _sector_9playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_9sectorPrizeStates{
            get
            {
                return _sector_9sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_9sectorPrizeStatesprizeStates{
            get
            {
                return _sector_9sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_9sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_9sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_9sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_9sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_9sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_9sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_9sectorColorStates{
            get
            {
                return _sector_9sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_14{
            get
            {
                return _sector_14;
            }
        }
        public Pulse.Scene.Node Sector_14playingFigureHolder{
            get
            {
                return _sector_14playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_14sectorPrizeStates{
            get
            {
                return _sector_14sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_14sectorPrizeStatesprizeStates{
            get
            {
                return _sector_14sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_14sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_14sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_14sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_14sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_14sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_14sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_14sectorColorStates{
            get
            {
                return _sector_14sectorColorStates;
            }
        }
        /// <summary>
        /// Property names such as Sector_10sectorPrizeStates are spelled exactly as the field names
        /// after the leading underscore and first letter. Renaming one side without the other
        /// breaks the return statement at compile time, not at run time.
        /// </summary>
        public Pulse.Scene.Node Sector_10{
            get
            {
                return _sector_10;
            }
        }
        public Pulse.Scene.Node Sector_10playingFigureHolder{
            get
            {
                return _sector_10playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_10sectorPrizeStates{
            get
            {
                return _sector_10sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_10sectorPrizeStatesprizeStates{
            get
            {
                return _sector_10sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_10sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_10sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_10sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_10sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_10sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_10sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_10sectorColorStates{
            get
            {
                return _sector_10sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_13{
            get
            {
                return _sector_13;
            }
        }
        public Pulse.Scene.Node Sector_13playingFigureHolder{
            get
            {
                return _sector_13playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_13sectorPrizeStates{
            get
            {
                return _sector_13sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_13sectorPrizeStatesprizeStates{
            get
            {
                return _sector_13sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_13sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_13sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_13sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_13sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_13sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_13sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_13sectorColorStates{
            get
            {
                return _sector_13sectorColorStates;
            }
        }
        public Pulse.Scene.Node Sector_11{
            get
            {
                return _sector_11;
            }
        }
        public Pulse.Scene.Node Sector_11playingFigureHolder{
            get
            {
                return _sector_11playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_11sectorPrizeStates{
            get
            {
                return _sector_11sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_11sectorPrizeStatesprizeStates{
            get
            {
                return _sector_11sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_11sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_11sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_11sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_11sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_11sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_11sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_11sectorColorStates{
            get
            {
                return _sector_11sectorColorStates;
            }
        }
        /// <summary>
        /// Sector_12 is the last sector group in this list; the members after its colour-state node
        /// are page-wide controls rather than per-sector ones.
        /// </summary>
        public Pulse.Scene.Node Sector_12{
            get
            {
                return _sector_12;
            }
        }
        public Pulse.Scene.Node Sector_12playingFigureHolder{
            get
            {
                return _sector_12playingFigureHolder;
            }
        }
        public Pulse.Scene.Node Sector_12sectorPrizeStates{
            get
            {
                return _sector_12sectorPrizeStates;
            }
        }
        public Pulse.Scene.Node Sector_12sectorPrizeStatesprizeStates{
            get
            {
                return _sector_12sectorPrizeStatesprizeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_12sectorPrizeStatesprizeStatescoinPrizeText{
            get
            {
                return _sector_12sectorPrizeStatesprizeStatescoinPrizeText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_12sectorPrizeStatesprizeStatescakeMultiplierText{
            get
            {
                return _sector_12sectorPrizeStatesprizeStatescakeMultiplierText;
            }
        }
        public Pulse.Scene.BitmapTextNode Sector_12sectorPrizeStatesprizeStatesdoubleChargeTimerText{
            get
            {
                return _sector_12sectorPrizeStatesprizeStatesdoubleChargeTimerText;
            }
        }
        public Pulse.Scene.Node Sector_12sectorColorStates{
            get
            {
                return _sector_12sectorColorStates;
            }
        }
        /// <summary>
        /// TimerStates is exposed as a plain Node, so any state switching on it goes through the
        /// Node API or a cast made by the caller.
        /// </summary>
        public Pulse.Scene.Node TimerStates{
            get
            {
                return _timerStates;
            }
        }
        /// <summary>
        /// TimerText is the only page-level text accessor placed next to the timer-state node. It
        /// is a separate BitmapTextNode from each per-sector doubleChargeTimerText and from
        /// DoubleChargeTimer.
        /// </summary>
        public Pulse.Scene.BitmapTextNode TimerText{
            get
            {
                return _timerText;
            }
        }
        /// <summary>
        /// The ButtonNode properties and the click events at the end of the list are separate
        /// members. Subscribing to closeBtnClicked does not touch this node, and using this node
        /// directly does not raise that event.
        /// </summary>
        public Pulse.Scene.ButtonNode CloseBtn{
            get
            {
                return _closeBtn;
            }
        }
        public Pulse.Scene.ButtonNode InfoBtn{
            get
            {
                return _infoBtn;
            }
        }
        /// <summary>
        /// RollBtn is read-only like the rest. Outside code may wire or inspect the button itself,
        /// but it cannot replace the button instance the view reports.
        /// </summary>
        public Pulse.Scene.ButtonNode RollBtn{
            get
            {
                return _rollBtn;
            }
        }
        public Pulse.Scene.Node BtnItemHolder{
            get
            {
                return _btnItemHolder;
            }
        }
        public Pulse.Scene.Node DicePartStates{
            get
            {
                return _dicePartStates;
            }
        }
        /// <summary>
        /// AutoRollStates, DicePartStates, FlaskProgressStates and FlaskPartStates are all typed as
        /// Node. Their state-switching behaviour is not visible from these accessors.
        /// </summary>
        public Pulse.Scene.Node AutoRollStates{
            get
            {
                return _autoRollStates;
            }
        }
        /// <summary>
        /// RollsTxt is a BitmapTextNode reached directly from the page. It does not belong to any
        /// sector group.
        /// </summary>
        public Pulse.Scene.BitmapTextNode RollsTxt{
            get
            {
                return _rollsTxt;
            }
        }
        public Pulse.Scene.Node FlaskProgressStates{
            get
            {
                return _flaskProgressStates;
            }
        }
        public Pulse.Scene.Node FlaskItemHolder{
            get
            {
                return _flaskItemHolder;
            }
        }
        public Pulse.Scene.Node FlaskPartStates{
            get
            {
                return _flaskPartStates;
            }
        }
        /// <summary>
        /// ProgressDefault and ProgressGold return two distinct ProgressBarNode fields. Updating
        /// the value of one leaves the other as it was, so code that needs both to match must set
        /// each one.
        /// </summary>
        public Pulse.Scene.ProgressBarNode ProgressDefault{
            get
            {
                return _progressDefault;
            }
        }
        public Pulse.Scene.ProgressBarNode ProgressGold{
            get
            {
                return _progressGold;
            }
        }
        /// <summary>
        /// DoubleChargeTimer is the page-level timer text and is distinct from the per-sector
        /// doubleChargeTimerText properties.
        /// </summary>
        public Pulse.Scene.BitmapTextNode DoubleChargeTimer{
            get
            {
                return _doubleChargeTimer;
            }
        }
        public Pulse.Scene.ButtonNode BonusTooltipBtn{
            get
            {
                return _bonusTooltipBtn;
            }
        }
        /// <summary>
        /// The four mission holders are numbered 0 to 3 as separate properties, with no indexer.
        /// Looping over them means listing each property by name, and a fifth holder would need its
        /// own accessor and field.
        /// </summary>
        public Pulse.Scene.Node MissionHolder_0{
            get
            {
                return _missionHolder_0;
            }
        }
        public Pulse.Scene.Node MissionHolder_1{
            get
            {
                return _missionHolder_1;
            }
        }
        public Pulse.Scene.Node MissionHolder_2{
            get
            {
                return _missionHolder_2;
            }
        }
        public Pulse.Scene.Node MissionHolder_3{
            get
            {
                return _missionHolder_3;
            }
        }
        public Pulse.Scene.ButtonNode PrizeTooltipBtn{
            get
            {
                return _prizeTooltipBtn;
            }
        }
        public Pulse.Scene.Node TopPanelStates{
            get
            {
                return _topPanelStates;
            }
        }
        public Pulse.Scene.BitmapTextNode RoundPrizeTxt{
            get
            {
                return _roundPrizeTxt;
            }
        }
        /// <summary>
        /// Despite its name, GrandPrizeController is typed as a plain Node here, so callers see
        /// only Node members unless they cast.
        /// </summary>
        public Pulse.Scene.Node GrandPrizeController{
            get
            {
                return _grandPrizeController;
            }
        }
        /// <summary>
        /// ItemFieldSize and BgFieldSize are plain Node accessors like the holders around them.
        /// Nothing in these getters reads or computes a size.
        /// </summary>
        public Pulse.Scene.Node ItemFieldSize{
            get
            {
                return _itemFieldSize;
            }
        }
        public Pulse.Scene.BitmapTextNode Amount{
            get
            {
                return _amount;
            }
        }
        public Pulse.Scene.Node BoosterHolder{
            get
            {
                return _boosterHolder;
            }
        }
        public Pulse.Scene.BitmapTextNode GrandPrizeTxt{
            get
            {
                return _grandPrizeTxt;
            }
        }
        public Pulse.Scene.Node BgFieldSize{
            get
            {
                return _bgFieldSize;
            }
        }
        public Pulse.Scene.Node POStates{
            get
            {
                return _pOStates;
            }
        }
        /// <summary>
        /// Each purchase button is paired with its own price text accessor: BuyPOBtn with
        /// BuyPOBtnpriceTxt, and BuyDCBtn with BuyDCBtnpriceTxt. The text is a separate
        /// BitmapTextNode property, not something reached through the button.
        /// </summary>
        public Pulse.Scene.ButtonNode BuyPOBtn{
            get
            {
                return _buyPOBtn;
            }
        }
        public Pulse.Scene.BitmapTextNode BuyPOBtnpriceTxt{
            get
            {
                return _buyPOBtnpriceTxt;
            }
        }
        public Pulse.Scene.ButtonNode BuyDCBtn{
            get
            {
                return _buyDCBtn;
            }
        }
        public Pulse.Scene.BitmapTextNode BuyDCBtnpriceTxt{
            get
            {
                return _buyDCBtnpriceTxt;
            }
        }
        public Pulse.Scene.Node PoTypeStates{
            get
            {
                return _poTypeStates;
            }
        }
        public Pulse.Scene.BitmapTextNode PoSaleText{
            get
            {
                return _poSaleText;
            }
        }
        /// <summary>
        /// PO_amount and DC_amount keep an underscore in the property name, so their fields become
        /// _pO_amount and _dC_amount under the same first-letter rule.
        /// </summary>
        public Pulse.Scene.BitmapTextNode PO_amount{
            get
            {
                return _pO_amount;
            }
        }
        public Pulse.Scene.BitmapTextNode DC_amount{
            get
            {
                return _dC_amount;
            }
        }
        /// <summary>
        /// RoundBtn is the last accessor; the members that follow are events rather than
        /// properties.
        /// </summary>
        public Pulse.Scene.ButtonNode RoundBtn{
            get
            {
                return _roundBtn;
            }
        }
        /// <summary>
        /// Among the nine events, this one is the only one without a ButtonNode property of
        /// matching name in this list. The other eight pair one-to-one with CloseBtn, InfoBtn,
        /// RollBtn, BonusTooltipBtn, PrizeTooltipBtn, BuyPOBtn, BuyDCBtn and RoundBtn.
        /// </summary>
        public event System.Action yetiTooltipBtnClicked;
        /// <summary>
        /// These are field-like events. Code outside the class can only add or remove handlers with
        /// += and -=. Only the declaring class can invoke them; a derived class cannot raise them
        /// directly. The backing delegate is null while no handler is attached, so invoking it
        /// needs a null check such as ?.Invoke.
        /// </summary>
        public event System.Action closeBtnClicked;
        public event System.Action infoBtnClicked;
        /// <summary>
        /// System.Action carries no arguments, so a handler receives no sender and no data. One
        /// method attached to several of these events cannot tell which button fired unless it is
        /// wrapped per event.
        /// </summary>
        public event System.Action rollBtnClicked;
        public event System.Action bonusTooltipBtnClicked;
        public event System.Action prizeTooltipBtnClicked;
        public event System.Action buyPOBtnClicked;
        public event System.Action buyDCBtnClicked;
        /// <summary>
        /// Each event is a multicast delegate. Attached handlers run in the order they were added,
        /// and an exception thrown by one stops the remaining handlers and propagates to the code
        /// that raised the event. Adding the same handler twice makes it run twice, and each -=
        /// removes only one copy.
        /// </summary>
        public event System.Action roundBtnClicked;
    }
}
