using UnityEngine;

namespace Core.ConstantTypes
{

	//IMPORTANT NOTE!!!
	//This is a type DEFINITION of a Rectangle in a 3D space, this type should never change after the
	//initialization of a game object!
	
	[System.Serializable]
	
	//Used in the Terrain object.
	public class Rectangle
	{
		/// <summary>
		/// The origin is the top-left corner, so Width and Height extend from that point.
		/// </summary>
		public float X;		// The x coordinate of this Rectangle's top left point.
		public float Y;     // The y coordinate of this Rectangle's top left point.
		public float Width;		// The Rectangle's width.
		public float Height;	// The Rectangle's height.

		public Rectangle()
		{
		}

		public Rectangle(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		//Gets/Converts this rectangle's x and y coordinates to a Vector2.
		public Vector2 Position
		{
			// This makes a new Vector2 on each read. Changing it does not move the rectangle.
			get { return new Vector2(X, Y); }
		}
	}
}
