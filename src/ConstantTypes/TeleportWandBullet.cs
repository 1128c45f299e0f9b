/*
 * Declares a Projectile subtype that adds no settings of its own.
 */
namespace Core.ConstantTypes
{
    public class TeleportWandBullet : Projectile
    {

    }
}
