/*
 * Carries the name of a file that needs keys, fixed when the object is built, and a key array that
 * any holder may read or replace through Key.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
	using System;
	
	/// <summary>
	/// Arguments for an event raised when keys are required for a file.
	/// </summary>
	/// <seealso cref="ZipFile"/>
	public class KeysRequiredEventArgs : EventArgs
	{
		/// <summary>
		/// Get the name of the file for which keys are required.
		/// </summary>
		public string FileName
		{
			get
			{
				return fileName;
			}
		}
		
		/// <summary>
		/// Get/set the key value.
		/// </summary>
		/// <returns>Returns the key.</returns>
		public byte[] Key
		{
			get
			{
				return key;
			}
			set
			{
				// Stores the array reference as given, with no copy, so later changes to the
				// caller's array show through Key.
				key = value;
			}
		}
		
		/// <summary>
		/// Initialise a new instance of <see cref="KeysRequiredEventArgs"></see>
		/// </summary>
		/// <param name="name">The name of the file for which keys are required.</param>
		public KeysRequiredEventArgs(string name) : base()
		{
			// Only the name is stored, so Key stays null until a caller sets it.
			fileName = name;
		}
		
		/// <summary>
		/// Initialise a new instance of <see cref="KeysRequiredEventArgs"></see>
		/// </summary>
		/// <param name="name">The name of the file for which keys are required.</param>
		/// <param name="keyValue">The current key value.</param>
		public KeysRequiredEventArgs(string name, byte[] keyValue) : base()
		{
			fileName = name;
			key = keyValue;
		}
		
		/// <summary>
		/// fileName has no setter and only changes in the constructors.
		/// </summary>
		string fileName;
		byte[] key;
	}
}
