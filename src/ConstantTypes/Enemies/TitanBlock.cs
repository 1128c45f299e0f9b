/*
 * Declares a Pushable subtype that adds no settings of its own.
 */
namespace Core.ConstantTypes.Enemies
{
    public class TitanBlock : Pushable
    {

    }
}
