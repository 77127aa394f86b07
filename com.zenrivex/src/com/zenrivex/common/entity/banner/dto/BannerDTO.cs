/*
 * Holds a banner's id with a source URL and a target URL, all given to the only constructor and
 * changeable afterwards through the properties.
 */
using System;

namespace com.zenrivex.common.entity.banner.dto
{
	public class BannerDTO
	{
		private const long serialVersionUID = 1L;
		private long bannerId;
		private System.String sourceURL;
		private System.String targetURL;

		virtual public long BannerId
		{
			get
			{
				return bannerId;
			}
			set
			{
				bannerId = value;
			}
		}
		virtual public System.String SourceURL
		{
			get
			{
				return sourceURL;
			}
			set
			{
				sourceURL = value;
			}
		}
		virtual public System.String TargetURL
		{
			get
			{
				return targetURL;
			}
			set
			{
				targetURL = value;
			}
		}
		/// <summary>Constructor
		/// </summary>
		/// <param name="bannerId">
		/// </param>
		/// <param name="sourceURL">
		/// </param>
		/// <param name="targetURL">
		/// </param>
		public BannerDTO(long bannerId, System.String sourceURL, System.String targetURL)
		{
			// Values are stored as passed, with no check for null URLs or for the id's value.
			this.bannerId = bannerId;
			this.sourceURL = sourceURL;
			this.targetURL = targetURL;
		}
	}
}
