using Core.Collision;
using UnityEngine;

namespace Core.Collision
{
	///If an object can collide with another collider then it needs one such object to store in a list. Useful for sorting.

	/// <summary>
	/// Collision event that is sent as a sorting profile
	/// in the list of collisions
	/// </summary>
	internal class CollisionEvent
	{
		//Two variables to store references to the colliders that are colliding.
		private RectCollider one;
		/// <summary>
		/// Only one's Collision is called on Resolve. The other collider is just the argument, so
		/// the reverse pair needs its own event.
		/// </summary>
		private RectCollider two;

		/// <summary>
		/// Constructor that initializes instance variables.
		/// </summary>
		/// <param name="one">Collider One.</param>
		/// <param name="two">Collider Two.</param>
		public CollisionEvent(RectCollider one, RectCollider two)
		{
			this.one = one;
			this.two = two;
		}

		/// <summary>
		/// Invokes a function/an event when certain collisions occur.
		/// </summary>
		public void Resolve ()
		{
			// Resolve notifies only one, with two as the argument. The pair is not handled the
			// other way round.
			one.Collision (two);
		}

		/// <summary>
		/// Gets a string containing the collision events.
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			// Assumes both colliders have a parent transform. A root-level collider throws here.
			return one.transform.parent.gameObject.name + " vs " 
				+ two.transform.parent.gameObject.name;
		}
	}
}
