using System;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Icedice.Dto;

namespace Solrivex.FeaturePlugins.Dice.Lobby.Banner
{
    // ReSharper disable once UnusedMember.Global, used from client
    public class TileIconDice : TileIconBase
    {
        /// <summary>
        /// Equality and the hash only check whether a state is present, so tiles with and without
        /// state differ.
        /// </summary>
        public IceDiceStateDTO State { get; }
        
        public TileIconDice(IceDiceStateDTO state)
        {
            State = state;
            // The tile takes one column by two rows.
            Width = 1;
            Height = 2;
        }
        
        #region Generated code

        protected bool Equals(TileIconDice other)
        {
            if (!base.Equals(other))
                return false;
            return (State==null) == (other.State==null);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconDice) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode() * 397) ^ (State != null ? 1 : 0);
            }
        }
        #endregion
    }
}
