using System;
using System.Collections.Generic;

namespace Core
{
	/// <summary>
	/// Point comparer.
	/// This is used for comparing Points in collections.
	/// </summary>
	public class PointComparer : IEqualityComparer<Point>
	{
		/// <summary>
		/// One shared instance, so dictionaries and sets can reuse it instead of allocating a new
		/// one.
		/// </summary>
		private static PointComparer pointComparer = new PointComparer();

		/// <summary>
		/// The point comparer.
		/// </summary>
		public static PointComparer Comparer {
			get {
				return pointComparer;
			}
		}

		/// <summary>
		/// Two Points are considered equal when their Equals method says so.
		/// </summary>
		/// <param name="x">The first point.</param>
		/// <param name="y">The second point.</param>
		public bool Equals(Point x, Point y)
		{
			// Equality and hashing both come from Point itself, so the two always agree.
			return x.Equals (y);
		}

		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>The hash code.</returns>
		/// <param name="obj">Object.</param>
		public int GetHashCode(Point obj)
		{
			return obj.GetHashCode ();
		}
	}
}
