using UnityEngine;

namespace Core.ConstantTypes
{
	/// <summary>
	/// Crystal.
	/// </summary>
	public class Crystal : ScriptableObject
	{
		/// <summary>
		/// Max and min FPS go together. Keep min at or below max, as in the defaults of 20 and 10.
		/// </summary>
		[SerializeField] private float _maxActiveFPS = 20;
		[SerializeField] private float _minActiveFPS = 10;
		[SerializeField] private Vector2 _feetOffset = Vector2.zero;

		/// <summary>
		/// This is private, because instances come from Unity's ScriptableObject creation or
		/// loading.
		/// </summary>
		Crystal(){}
		
		/// <summary>
		/// Gets the max active FPS.
		/// </summary>
		/// <value>The max active FPS.</value>
		public float MaxActiveFPS
		{
			get
			{
				return _maxActiveFPS;
			}
		}

		/// <summary>
		/// Gets the minimum active FPS.
		/// </summary>
		/// <value>The minimum active FPS.</value>
		public float MinActiveFPS
		{
			get
			{
				return _minActiveFPS;
			}
		}

		/// <summary>
		/// Gets the feet offset.
		/// </summary>
		/// <value>The feet offset.</value>
		public Vector2 FeetOffset {
			get {
				return _feetOffset;
			}
		}
	}
}
