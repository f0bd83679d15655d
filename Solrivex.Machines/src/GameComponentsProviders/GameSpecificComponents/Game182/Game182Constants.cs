/*
 * Game182 draw ids for the girl and blank symbols and their red and triple variants, as plain
 * integer constants.
 */
using ReelEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    public static class Game182Constants 
    {
        public const int GirlDrawId = 3;
        public const int RedGirlDrawId = 43;
        public const int BlankDrawId = 13;
        public const int TripleBlankDrawId = 33;
        public const int RedBlankDrawId = 53;
    }
}
