namespace com.zenrivex.common.transfer
{
	/// <summary> Interface used to call back other classes on a file processing event
	/// (typically upload/download/transfer). The implementation
	/// of this interface should keep track of how many bytes have been processed
	/// via the BytesProcessed property.
	/// </summary>
	public abstract class FileProcessHandler
	{
		/// <summary> Default constructor.</summary>
		protected FileProcessHandler()
		{
		}
		/// <summary>
		/// Holds the byte count for the most recent event only; the setter replaces it and never
		/// adds to it.
		/// </summary>
		virtual public long BytesProcessed
		{
			set
			{
				this.bytesProcessed_Renamed_Field = value;
			}
			
			get
			{
				return bytesProcessed_Renamed_Field;
			}
			
		}
		/// <summary> Needs to be implemented to handle a file processing event.</summary>
		abstract public void  bytesProcessed();
		
		/// <summary> Number of bytes processed (uploaded/downloaded/transferred).</summary>
		protected internal long bytesProcessed_Renamed_Field;
	}
}
