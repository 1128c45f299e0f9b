using System;

namespace Core
{
	/// <summary>
	/// Enum exception.
	/// This error message is raised when there is an invalid value set.
	/// </summary>
	public class EnumException : System.Exception
	{
		/// <summary>
		/// This calls GetType on the value, so passing null throws a NullReferenceException instead
		/// of building the message.
		/// </summary>
		public EnumException(object enumValue) 
            : base(string.Format("Invalid enum value '{0}' for enum type {1}.", enumValue, enumValue.GetType()))
		{
				
		}
	}
}
