using Core.Collision;

namespace Core.ConstantTypes.Enemies
{
	/// <summary>
	/// The ruby.
	/// </summary>
	public class TheRuby : Enemy
	{
	}
}
