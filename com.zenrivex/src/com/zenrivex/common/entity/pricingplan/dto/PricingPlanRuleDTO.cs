namespace com.zenrivex.common.entity.pricingplan.dto
{
	/// <summary> The DTO would provide the description and SQL syntax for plan rules 
	/// applicable for a plan
	/// </summary>
	public class PricingPlanRuleDTO
	{
		virtual public string Description
		{
			get
			{
				return description;
			}
			
			set
			{
				description = value;
			}
			
		}
		virtual public long PricingPlanRuleId
		{
			get
			{
				return pricingPlanRuleId;
			}
			
			set
			{
				pricingPlanRuleId = value;
			}
			
		}
		/// <summary>
		/// The SQL text is kept verbatim; this class neither parses nor checks it.
		/// </summary>
		virtual public string Sql
		{
			get
			{
				return sql;
			}
			
			set
			{
				sql = value;
			}
			
		}
		private long pricingPlanRuleId;
		private string description;
		private string sql;
		
		/// <summary>Constructor
		/// 
		/// </summary>
		/// <param name="pricingPlanRuleId">
		/// </param>
		/// <param name="description">
		/// </param>
		/// <param name="sql">
		/// </param>
		public PricingPlanRuleDTO(long pricingPlanRuleId, string description, string sql)
		{
			// No parameterless constructor exists, so every instance is built with all three
			// values, null included.
			this.pricingPlanRuleId = pricingPlanRuleId;
			this.description = description;
			this.sql = sql;
		}
	}
}
