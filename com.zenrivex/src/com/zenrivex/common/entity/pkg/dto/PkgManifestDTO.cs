/*
 * Groups a package, its user and two untyped ArrayLists of package items and recipients into one
 * manifest; the fields are internal, so code in the same assembly can read or set them without
 * going through the properties.
 */
using System.Collections;
using com.zenrivex.common.entity.user.dto;

namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Contains package manifest data.
	/// </summary>
	public class PkgManifestDTO
	{
		internal PkgDTO pkgDTO;
		internal UserDTO userDTO;
		internal ArrayList packageItems;
		internal ArrayList recipients;

		
		public virtual PkgDTO PkgDTO
		{
			get
			{
				return pkgDTO;
			}
			
			set
			{
				pkgDTO = value;
			}
		}

		
		public virtual UserDTO UserDTO
		{
			get
			{
				return userDTO;
			}
			
			set
			{
				userDTO = value;
			}
		}

		
		public virtual ArrayList PackageItems
		{
			get
			{
				return packageItems;
			}
			
			set
			{
				packageItems = value;
			}
		}

		
		public virtual ArrayList Recipients
		{
			get
			{
				return recipients;
			}
			
			set
			{
				recipients = value;
			}
		}

				
		public PkgManifestDTO()
		{}

		/// <summary>
		/// Stores the caller's list references, not copies, so later changes to those lists show
		/// through PackageItems and Recipients.
		/// </summary>
		public PkgManifestDTO(PkgDTO pkgDTOIn, UserDTO userDTOIn, 
					 ArrayList packageItemsIn, ArrayList recipientsIn)
		{
			pkgDTO = pkgDTOIn;
			userDTO = userDTOIn;
			packageItems = packageItemsIn;
			recipients = recipientsIn;
		}
	}
}
