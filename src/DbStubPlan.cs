/*
 * Keeps only an ID and SOPInstanceUID, plus three collections started empty in the constructor:
 * the dose and RT image link records that refer to it, and its stub beams.
 */
namespace BLCommon
{
	using System.Collections.Generic;
	using DataModelAbstraction;

	public class DbStubPlan : IStubPlanDMA
	{
		public DbStubPlan()
		{
			this.DoseStubPlans = new HashSet<DbDoseStubPlan>();
			this.RTImageStubPlans = new HashSet<DbRTImageStubPlan>();
			this.StubBeams = new HashSet<DbStubBeam>();
		}

		public long ID { get; set; }
		public string SOPInstanceUID { get; set; }

		public virtual ICollection<DbDoseStubPlan> DoseStubPlans { get; set; }
		public virtual ICollection<DbRTImageStubPlan> RTImageStubPlans { get; set; }
		public virtual ICollection<DbStubBeam> StubBeams { get; set; }
	}
}
