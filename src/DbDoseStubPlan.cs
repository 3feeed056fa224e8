/*
 * Links a dose to a stub plan by ID and holds navigations to both records.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbDoseStubPlan : IDoseStubPlan_DMA
	{
		public long DoseID { get; set; }
		public long StubPlanID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbStubPlan StubPlan { get; set; }
	}
}
