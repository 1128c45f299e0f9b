using UnityEngine;

namespace Core.ConstantTypes
{
	/// <summary>
	/// Tree.
	/// </summary>
	[System.Serializable]
	public class Tree
	{
		[SerializeField] private Vector2 _graphicalOffset = Vector2.zero;
		[SerializeField] private Vector2 _mainOffset = Vector2.zero;
		/// <summary>
		/// This defaults to zero scale, so a Tree left unset in the asset has no size.
		/// </summary>
		[SerializeField] private Vector3 _scaling = Vector3.zero;
		[SerializeField] private Vector2 _colliderOffset = Vector2.zero;
		[SerializeField] private Vector2 _colliderSize = Vector2.zero;
		
		/// <summary>
		/// Gets the graphical offset.
		/// </summary>
		/// <value>The graphical offset.</value>
		public Vector2 GraphicalOffset {
			get {
				return _graphicalOffset;
			}
		}

		/// <summary>
		/// Gets the main offset.
		/// </summary>
		/// <value>The main offset.</value>
		public Vector2 MainOffset {
			get {
				return _mainOffset;
			}
		}
		
		/// <summary>
		/// Gets the scaling.
		/// </summary>
		/// <value>The scaling.</value>
		public Vector3 Scaling {
			get {
				return _scaling;
			}
		}

		/// <summary>
		/// Gets the collider offset.
		/// </summary>
		/// <value>The collider offset.</value>
		public Vector2 ColliderOffset {
			get {
				return _colliderOffset;
			}
		}
		
		/// <summary>
		/// Gets the collider size.
		/// </summary>
		/// <value>The collider size.</value>
		public Vector2 ColliderSize {
			get {
				return _colliderSize;
			}
		}
	}

	/// <summary>
	/// Trees.
	/// </summary>
	public class Trees : ScriptableObject
	{
		[SerializeField] private Tree[] _trees;

		/// <summary>
		/// Gets the tree.
		/// </summary>
		/// <returns>The tree.</returns>
		/// <param name="index">Index.</param>
		public Tree GetTree(int index)
		{
			// There is no range check. An index outside the serialized array throws.
			return _trees[index];
		}
	}
}
