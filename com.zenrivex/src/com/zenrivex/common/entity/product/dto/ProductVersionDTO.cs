namespace com.zenrivex.common.entity.product.dto
{
	/// <summary>
	/// This class is a simple DTO to store ProductVersion content.
	/// </summary>
	public class ProductVersionDTO
	{
		#region Field Declarations
		private int productId; 

		private string tag;
		#endregion

		#region Properties
		///<summary>
		/// Gets and sets the product ID
		///</summary>
		public virtual int ProductId
		{
			set
			{
				productId=value;
			}
			get
			{
				return productId;
			}
		}

		///<summary>
		/// Gets and sets the tag.
		///</summary>
		public virtual string Tag
		{
			set
			{
				tag=value;
			}
			get
			{
				return tag;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves ProductId at 0 and Tag null.
		/// </summary>
		public ProductVersionDTO()
		{
		}

		/// <summary>
		/// Pairs a product ID with a tag. Both are stored as given, with no checks.
		/// </summary>
		public ProductVersionDTO(int productId , string tag)
		{
			this.productId=productId;
			this.tag=tag;
		}
		#endregion
	}
}
