/*
 * Links an RT image, reached as a DbObject, to a stub plan by their IDs.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbRTImageStubPlan : IRTImageStubPlanDMA
	{
		public long RTImageID { get; set; }
		public long StubPlanID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbStubPlan StubPlan { get; set; }
	}
}
