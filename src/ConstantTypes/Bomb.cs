using UnityEngine;

namespace Core.ConstantTypes
{
	/// <summary>
	/// Bomb.
	/// </summary>
	public class Bomb : Pushable
	{
		/// <summary>
		/// The defaults are a 20 fuse time, with freeze time at 5.
		/// </summary>
		[SerializeField] private float _fuseTime = 20;
		[SerializeField] private float _freezeTime = 5;
		[SerializeField] private float _ittleExplosionKnockBackForce = 1.0f;
		[SerializeField] private float _enemyExplosionKnockBackForce = 1.0f;
		[SerializeField] private float _chainReactionDelayTime = 0.1f;
		[SerializeField] private float _bombNearExplosionTime = 1;
		/// <summary>
		/// Damage to the player and damage to enemies are kept apart. By default the player takes 4
		/// and enemies take 2.
		/// </summary>
		[SerializeField] private int _ittleDamage = 4;
		[SerializeField] private int _enemyDamage = 2;
		[SerializeField] private float _freezeShakeStartTime = 1;
		/// <summary>
		/// Max and min go together. Keep min at or below max, as in the defaults of 1 and 0.5.
		/// </summary>
		[SerializeField] private float _freezeShakeMaxMagnitude = 1;
		[SerializeField] private float _freezeShakeMinMagnitude = 0.5f;
		/// <summary>
		/// The explosion area's X and Y sizes are set separately, and both default to 3.
		/// </summary>
		[SerializeField] private float _explosionSizeX = 3;
		[SerializeField] private float _explosionSizeY = 3;
		[SerializeField] private float _explosionShakeStrength = 0.25f;
		[SerializeField] private float _explosionShakeNegation = 0.5f;

		/// <summary>
		/// This is a private constructor. Unity builds ScriptableObjects itself through
		/// CreateInstance or asset loading, not through new.
		/// </summary>
		Bomb(){}

		/// <summary>
		/// Gets the fuse time.
		/// </summary>
		/// <value>The fuse time.</value>
		public float FuseTime
		{
			get
			{
				return _fuseTime;
			}
		}
		/// <summary>
		/// Gets the freeze time.
		/// </summary>
		/// <value>The freeze time.</value>
		public float FreezeTime
		{
			get
			{
				return _freezeTime;
			}
		}
		/// <summary>
		/// Gets the ittle explosion knock back force.
		/// </summary>
		/// <value>The ittle explosion knock back force.</value>
		public float IttleExplosionKnockBackForce
		{
			get
			{
				return _ittleExplosionKnockBackForce;
			}
		}
		/// <summary>
		/// Gets the enemy explosion knock back force.
		/// </summary>
		/// <value>The enemy explosion knock back force.</value>
		public float EnemyExplosionKnockBackForce
		{
			get
			{
				return _enemyExplosionKnockBackForce;
			}
		}
		/// <summary>
		/// Gets the chain reaction delay time.
		/// </summary>
		/// <value>The chain reaction delay time.</value>
		public float ChainReactionDelayTime
		{
			get
			{
				return _chainReactionDelayTime;
			}
		}
		/// <summary>
		/// Gets the bomb near explosion time.
		/// </summary>
		/// <value>The bomb near explosion time.</value>
		public float BombNearExplosionTime
		{
			get
			{
				return _bombNearExplosionTime;
			}
		}
		/// <summary>
		/// Gets the freeze shake start time.
		/// </summary>
		/// <value>The freeze shake start time.</value>
		public float FreezeShakeStartTime
		{
			get
			{
				return _freezeShakeStartTime;
			}
		}
		/// <summary>
		/// Gets the freeze shake max magnitude.
		/// </summary>
		/// <value>The freeze shake max magnitude.</value>
		public float FreezeShakeMaxMagnitude
		{
			get
			{
				return _freezeShakeMaxMagnitude;
			}
		}
		/// <summary>
		/// Gets the freeze shake minimum magnitude.
		/// </summary>
		/// <value>The freeze shake minimum magnitude.</value>
		public float FreezeShakeMinMagnitude
		{
			get
			{
				return _freezeShakeMinMagnitude;
			}
		}

		/// <summary>
		/// Gets the explosion shake strength.
		/// </summary>
		/// <value>The explosion shake strength.</value>
		public float ExplosionShakeStrength
		{
			get
			{
				return _explosionShakeStrength;
			}
		}

		/// <summary>
		/// Gets the explosion shake negation.
		/// </summary>
		/// <value>The explosion shake negation.</value>
		public float ExplosionShakeNegation
		{
			get
			{
				return _explosionShakeNegation;
			}
		}

		/// <summary>
		/// Gets the ittle damage.
		/// </summary>
		/// <value>The ittle damage.</value>
		public int IttleDamage 
		{
			get 
			{
				return _ittleDamage;
			}
		}

		/// <summary>
		/// Gets the enemy damage.
		/// </summary>
		/// <value>The enemy damage.</value>
		public int EnemyDamage
		{
			get
			{
				return _enemyDamage;
			}
		}

		/// <summary>
		/// Gets the size of the explosion X.
		/// </summary>
		/// <value>The size of the explosion X.</value>
		public float ExplosionSizeX {
			get {
				return _explosionSizeX;
			}
		}

		/// <summary>
		/// Gets the size of the explosion Y.
		/// </summary>
		/// <value>The size of the explosion Y.</value>
		public float ExplosionSizeY {
			get {
				return _explosionSizeY;
			}
		}
	}
}
