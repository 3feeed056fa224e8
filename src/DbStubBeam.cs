/*
 * Records a stub beam, with an optional number, under the stub plan given by StubPlanObjectID, and
 * tracks the dose and RT image link records that point at it.
 */
namespace BLCommon
{
	using System.Collections.Generic;
	using DataModelAbstraction;

	public class DbStubBeam
	{
		/// <summary>
		/// Both link collections start empty, so adding needs no null check.
		/// </summary>
		public DbStubBeam()
		{
			this.DoseStubBeams = new HashSet<DbDoseStubBeam>();
			this.RTImageStubBeams = new HashSet<DbRTImageStubBeam>();
		}

		public long ID { get; set; }
		public long StubPlanObjectID { get; set; }
		public int? Number { get; set; }

		public virtual ICollection<DbDoseStubBeam> DoseStubBeams { get; set; }
		public virtual ICollection<DbRTImageStubBeam> RTImageStubBeams { get; set; }
		public virtual DbStubPlan StubPlan { get; set; }
	}
}
