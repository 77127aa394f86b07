namespace com.zenrivex.common.entity.product.dto
{
	/// <summary>
	/// This class is a simple DTO to store ProductState content.
	/// </summary>
	public class ProductStateDTO
	{
		#region Field Declarations
		private int productId; 

		private string tag;

		private bool updateNeeded;

		private bool emailUpdate;

		/// <summary>
		/// Held as long, while ProductId is int.
		/// </summary>
		private long updatePkgId;
	
		private string url;
	
		private string msg;
	
		private bool active;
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

		///<summary>	
		///Gets and sets the updateNeeded
		///</summary>
		public virtual bool UpdateNeeded
		{
			set
			{
				updateNeeded=value;
			}
			get
			{
				return updateNeeded;
			}
		}

		///<summary>	
		///Gets and sets the active flag.
		///</summary>
		public virtual bool Active
		{
			set
			{
				active=value;
			}
			get
			{
				return active;
			}
		}

		///<summary>
		/// Gets and sets the update pkg ID
		///</summary>
		public virtual long UpdatePkgId
		{
			set
			{
				updatePkgId=value;
			}
			get
			{
				return updatePkgId;
			}
		}

		///<summary>
		/// Gets and sets the url.
		///</summary>
		public virtual string Url
		{
			set
			{
				url=value;
			}
			get
			{
				return url;
			}
		}

		///<summary>
		/// Gets and sets the message.
		///</summary>
		public virtual string Msg
		{
			set
			{
				msg=value;
			}
			get
			{
				return msg;
			}
		}

		///<summary>
		/// Gets and sets the email notification flag.
		///</summary>
		public virtual bool EmailUpdate
		{
			set
			{
				emailUpdate=value;
			}
			get
			{
				return emailUpdate;
			}
		}
		#endregion

		#region Constructors
		public ProductStateDTO()
		{
		}

		/// <summary>
		/// Sets only the ID and tag. The flags stay false, UpdatePkgId stays 0, and Url and Msg
		/// stay null.
		/// </summary>
		public ProductStateDTO(int productId , string tag)
		{
			this.productId = productId;
			this.tag = tag;
		}

		/// <summary>
		/// Argument order is not field order: emailUpdate comes before updatePkgId, and active is
		/// last. Three bool arguments sit apart from each other, so a swap still compiles.
		/// </summary>
		public ProductStateDTO(int productId , string tag , bool updateNeeded , bool emailUpdate , long updatePkgId , string url , string msg , bool active)
		{
			this.productId = productId;
			this.tag = tag;
			this.updateNeeded = updateNeeded;
			this.emailUpdate = emailUpdate;
			this.updatePkgId = updatePkgId;
			this.url = url;
			this.msg = msg;
			this.active = active;
		}
		#endregion
	}
}
