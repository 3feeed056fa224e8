/*
 * Links a dose to a plan by ID, through two separate DbObject navigations, Object and Object1.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbDosePlan : IDosePlanDMA
	{
		public long DoseID { get; set; }
		public long PlanID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbObject Object1 { get; set; }
	}
}
