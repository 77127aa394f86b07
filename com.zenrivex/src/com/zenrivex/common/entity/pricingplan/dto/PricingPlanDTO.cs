using CookComputing.XmlRpc;

namespace com.zenrivex.common.entity.pricingplan.dto
{
	/// <summary> DTO class for PricingPlanEntity.</summary>
	public class PricingPlanDTO
	{
		/// <summary>
		/// Unlike the fields below, no property exposes this constant.
		/// </summary>
		private const long serialVersionUID = 1L;
		/// <summary>
		/// The class never checks PlanTypeId against these values.
		/// </summary>
		public const int TYPE_PROMOTION = 1;
		public const int TYPE_INDIVIDUAL = 2;
		public const int TYPE_CORPORATE = 3;

		/// <summary>
		/// The class never checks Term against these values.
		/// </summary>
		public const int TERM_MONTHLY = 1;
		public const int TERM_ANNUALLY = 2;

		private int planId;
		private int planTypeId;
		private string name;
		private float setupFee;
		private int term;
		private float cost;
		private int transactions;
		private float transactionCost;
		private long maxPackageSize;
		private long maxStorageSize;
		private int maxUsers;
		private int planLength;

		/// <returns> Returns the planId.
		/// </returns>
		public virtual int PlanId
		{
			get { return planId; }
			
			set { planId = value;
			}
		}

		/// <returns> Returns the name.
		/// </returns>
		public virtual string Name
		{
			get { return name; }
			
			set { name = value;
			}
		}

		/// <returns> Returns the cost.
		/// </returns>
		public virtual float Cost
		{
			get { return cost; }
			
			set { cost = value;
			}
		}

		/// <returns> Returns the transactions.
		/// </returns>
		public virtual int Transactions
		{
			get { return transactions; }
			
			set { transactions = value;
			}
		}

		/// <returns> Returns the transactionCost.
		/// </returns>
		public virtual float TransactionCost
		{
			get { return transactionCost; }
			
			set { transactionCost = value;
			}
		}

		/// <returns> Returns the planTypeId.
		/// </returns>
		public virtual int PlanTypeId
		{
			get { return planTypeId; }
			
			set { planTypeId = value;
			}
		}

		/// <summary> Gets the setup fee amount.</summary>
		/// <returns> the setup fee.
		/// </returns>
		public virtual float SetupFee
		{
			get{ return setupFee;}
			set{ setupFee = value; }
		}
	

		/// <summary> Gets the maximum package size. eg 5242880 (5MB).
		/// 
		/// </summary>
		/// <returns> the maximum package size..
		/// </returns>
		public virtual long MaxPackageSize
		{
			// Counted in bytes, for example 5242880 = 5 * 1048576.
			get { return maxPackageSize; }
			
			set { maxPackageSize = value;
			}
		}

		/// <returns> the maxStorageSize.
		/// </returns>
		public virtual long MaxStorageSize
		{
			get { return maxStorageSize; }
			
			set { maxStorageSize = value;
			}
		}

		/// <returns> the term. (eg Monthly, Annually)
		/// </returns>
		public virtual int Term
		{
			get { return term; }
			
			set { term = value;
			}
		}

		/// <returns> the maxUsers
		/// </returns>
		public virtual int MaxUsers
		{
			get { return maxUsers; }
			
			set { maxUsers = value;
			}
		}

		/// <returns> the length of the plan (eg 1 monthm 1 year, etc)
		/// </returns>
		public virtual int PlanLength
		{
			get { return planLength; }
			
			set { planLength = value;
			}
		}

		/// <summary> Creates a new PricingPlanDTO object.</summary>
		public PricingPlanDTO()
		{
		}

		/// <summary> Constructor. Initialize with values provided.</summary>
		public PricingPlanDTO(int planIdIn, int planTypeId, string nameIn, float setupFee, float costIn, int transactionsIn, float transactionCostIn)
		{
			// Term, MaxPackageSize, MaxStorageSize, MaxUsers and PlanLength are not set here and
			// stay zero.
			this.planId = planIdIn;
			this.planTypeId = planTypeId;
			this.name = nameIn;
			this.setupFee = setupFee;
			this.cost = costIn;
			this.transactions = transactionsIn;
			this.transactionCost = transactionCostIn;
		}
	}
}
