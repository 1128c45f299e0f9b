using UnityEngine;

namespace Core.ConstantTypes
{
	/// <summary>
	/// Sign.
	/// </summary>
	public class Sign : ScriptableObject
	{
		/// <summary>
		/// Range and spread are separate settings. The defaults give 1.05 for range and 0.6 for
		/// spread.
		/// </summary>
		[SerializeField] private float _activationRange = 1.05f;
		[SerializeField] private Vector3 _speechBubbleOffset = Vector3.zero;
		[SerializeField] private float _activationSpread = 0.6f;

		/// <summary>
		/// Gets the activation range.
		/// </summary>
		/// <value>The activation range.</value>
		public float ActivationRange {
			get {
				return _activationRange;
			}
		}

		/// <summary>
		/// Gets the speech bubble offset.
		/// </summary>
		/// <value>The speech bubble offset.</value>
		public Vector3 SpeechBubbleOffset {
			get {
				return _speechBubbleOffset;
			}
		}

		/// <summary>
		/// Gets the activation spread.
		/// </summary>
		/// <value>The activation spread.</value>
		public float ActivationSpread {
			get {
				return _activationSpread;
			}
		}
	}
}
