/*
 * Links a plan to a structure set by ID, through two DbObject navigations, Object and Object1.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbPlanStrSet : IPlanStrSetDMA
	{
		public long PlanID { get; set; }
		public long StructureSetID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbObject Object1 { get; set; }
	}
}
