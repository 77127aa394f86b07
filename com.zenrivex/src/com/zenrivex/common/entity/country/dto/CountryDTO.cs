/*
 * Holds a country's numeric record id and name; the parameterless constructor leaves them at 0 and
 * null until the properties are set.
 */
using System;

namespace com.zenrivex.common.entity.country.dto
{
	public class CountryDTO
	{
		private const long serialVersionUID = 1L;

		public virtual int RecordId
		{
			get
			{
				return recordId;
			}	
			set
			{
				this.recordId = value;
			}
		}


		public virtual String Name
		{
			get
			{
				return name;
			}	
			set
			{
				this.name = value;
			}
		}


		public CountryDTO()
		{
		}

		public CountryDTO(int recordId, string name) : base()
		{
			this.recordId = recordId;
			this.name = name;
		}
 
		private int recordId;
		private string name;
	}
}
