using UnityEngine;

namespace Core.ConstantTypes
{
	/// <summary>
	/// Teleport wand.
	/// </summary>
	public class TeleportWand : Tool
	{
		
		/// <summary>
		/// This is a time in seconds, by the field's name and usage as a delay.
		/// </summary>
		[SerializeField] private float _bulletCreationDelay = 0.1f;

		/// <summary>
		/// Gets the bullet creation delay.
		/// </summary>
		/// <value>The bullet creation delay.</value>
		public float BulletCreationDelay {
			get {
				return _bulletCreationDelay;
			}
		}
	}
}
