/*
 * Links a plan, reached as a DbObject, to a stub structure set by their IDs.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbPlanStubStrSet : IPlanStubStrSetDMA
	{
		public long PlanID { get; set; }
		public long StubStructureSetID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbStubStrSet StubStrSet { get; set; }
	}
}
