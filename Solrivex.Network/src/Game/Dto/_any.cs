/*
 * An empty class with no members, so it carries no serialized data.
 */
namespace Solrivex.Network.Api.Game.Dto
{
public class _any
{

}
}
