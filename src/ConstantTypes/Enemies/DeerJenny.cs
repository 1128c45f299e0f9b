using Core.Collision;

namespace Core.ConstantTypes.Enemies
{
	/// <summary>
	/// Deer jenny.
	/// </summary>
	public class DeerJenny : Enemy
	{
	}
}
