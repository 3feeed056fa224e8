/*
 * Links an RT image to a plan by ID through two DbObject navigations, Object and Object1.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbRTImagePlan : IRTImagePlanDMA
	{
		public long RTImageID { get; set; }
		public long PlanID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbObject Object1 { get; set; }
	}
}
