/*
 * Keeps only an ID and SOPInstanceUID, plus the plan link records pointing at it, starting as an
 * empty set.
 */
namespace BLCommon
{
	using System.Collections.Generic;
	using DataModelAbstraction;

	public class DbStubStrSet
	{
		public DbStubStrSet()
		{
			this.PlanStubStrSets = new HashSet<DbPlanStubStrSet>();
		}

		public long ID { get; set; }
		public string SOPInstanceUID { get; set; }

		public virtual ICollection<DbPlanStubStrSet> PlanStubStrSets { get; set; }
	}
}
