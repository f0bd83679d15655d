/*
 * Three lowercase mode strings, unlike the upper-case values of the other constant sets here.
 */
using System;

namespace Solrivex.Network.Api.Common.Dto
{
    public static class PiggyBankMultiplyMode
    {
        public const String Off = "off";
        public const String On = "on";
        public const String Used = "used";
    }
}
