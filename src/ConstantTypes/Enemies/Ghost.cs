using UnityEngine;

namespace Core.ConstantTypes.Enemies
{
	/// <summary>
	/// Ghost.
	/// </summary>
	public class Ghost : Enemy
	{
		[SerializeField] private float _attackHeight = 1.25f;
		[SerializeField] private float _attackRiseSpeed = 1.0f;
		/// <summary>
		/// This value is a squared length. Compare it with sqrMagnitude: for a distance of 2 units,
		/// store 4.
		/// </summary>
		[SerializeField] private float _lengthBeforeRisingSqr = 1.0f;
		/// <summary>
		/// This is also squared. For example, a value of 1.0 stands for a distance of 1 unit.
		/// </summary>
		[SerializeField] private float _lengthBeforeFallingSqr = 1.0f;
		[SerializeField] private Vector2 _playerOffset = Vector2.zero;
		/// <summary>
		/// This scales the attack hitbox size. The default of 2.5 makes a 1-unit box 2.5 units
		/// across.
		/// </summary>
		[SerializeField] private float _killAreaMultiplier = 2.5f;
		[SerializeField] private float _transitionAnimationCooldown = 0.16f;

		/// <summary>
		/// Gets the height of the attack. I.e. the height of the path spin in units.
		/// </summary>
		/// <value>The height of the attack.</value>
		public float AttackHeight {
			get {
				return _attackHeight;
			}
		}
		
		/// <summary>
		/// Gets the speed the attack rises at. I.e. the speed of the path.
		/// </summary>
		/// <value>The attack rise speed.</value>
		public float AttackRiseSpeed {
			get {
				return _attackRiseSpeed;
			}
		}

		/// <summary>
		/// Gets the sqr length before attack rise starts. I.e. The ghost has to be at least this far away from
		/// the player before it starts moving up.
		/// </summary>
		/// <value>The length before attack rise starts.</value>
		public float LengthBeforeRisingSqr {
			get {
				return _lengthBeforeRisingSqr;
			}
		}

		/// <summary>
		/// Gets the sqr length before attack fall starts. I.e. The ghost has to be at least this close
		/// to the player before it starts moving down.
		/// </summary>
		/// <value>The length before attack fall starts.</value>
		public float LengthBeforeFallingSqr {
			get {
				return _lengthBeforeFallingSqr;
			}
		}

		/// <summary>
		/// Gets the player offset the ghost should move towards.
		/// </summary>
		/// <value>The player offset.</value>
		public Vector2 PlayerOffset {
			get {
				return _playerOffset;
			}
		}

		/// <summary>
		/// Gets the kill area multiplier for the Ghost's attack hitbox.
		/// </summary>
		/// <value>The kill area multiplier.</value>
		public float KillAreaMultiplier {
			get {
				return _killAreaMultiplier;
			}
		}

		/// <summary>
		/// Gets the transition animation cooldown.
		/// </summary>
		/// <value>The transition animation cooldown.</value>
		public float TransitionAnimationCooldown {
			get {
				return _transitionAnimationCooldown;
			}
		}
	}
}
