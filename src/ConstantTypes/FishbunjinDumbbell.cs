using UnityEngine;

namespace Core.ConstantTypes
{
	/// <summary>
	/// Fishbunjin dumbbell.
	/// </summary>
	public class FishbunjinDumbbell : Projectile
	{
		//The amount of damage this projectile will deal when hitting an enemy.
		[SerializeField] private int _damage = 1;
		
		/// <summary>
		/// Gets the damage.
		/// </summary>
		/// <value>The damage.</value>
		public int Damage
		{
			get
			{
				// This is a whole-number damage value, with a default of 1 per hit.
				return _damage;
			}
		}
	}
}
