/*
 * Two static classes of string constants: TypeOfCard holds four upper-case card values and
 * TypeOfSymbol holds nine lower-case symbol values.
 */
namespace Solrivex.Network.Api.ScratchCards.Dto
{
	public static class TypeOfCard
	{
		public const string Card1 = "CARD_1";
		public const string Card2 = "CARD_2";
		public const string Card3 = "CARD_3";
		public const string Card4 = "CARD_4";
	}
}
namespace Solrivex.Network.Api.ScratchCards.Dto
{
	/// <summary>
	/// Values are compared case-sensitively under ==, so "Bag" does not match Bag.
	/// </summary>
	public static class TypeOfSymbol
	{
		public const string Bag = "bag";
		public const string Cat1 = "cat1";
		public const string Cat2 = "cat2";
		public const string Cat3 = "cat3";
		public const string Cat4 = "cat4";
		public const string Coin1 = "coin1";
		public const string Coin2 = "coin2";
		public const string Coin3 = "coin3";
		public const string Coin4 = "coin4";
	}
}
