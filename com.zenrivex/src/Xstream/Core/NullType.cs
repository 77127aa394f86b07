namespace Xstream.Core
{
	/// <summary>
	/// Marker type standing for a null value.
	/// </summary>
	public class NullType
	{
		/// <summary>
		/// Carries no state. Only its type matters as a marker.
		/// </summary>
		public NullType()
		{
		}
	}
}
