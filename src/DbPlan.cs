/*
 * Holds one plan's keys, optional FORID, name, label, description and intent text, three
 * non-nullable type codes that read 0 when unset, an optional approval status with reviewer name,
 * and plan, creation and review times.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbPlan : IPlanDMA
	{
		public long ID { get; set; }
		public long ObjectID { get; set; }
		public long? FORID { get; set; }
		public string Name { get; set; }
		public string Label { get; set; }
		public string Description { get; set; }
		public string Intent { get; set; }
		public int BrachyTreatmentType { get; set; }
		public int PlanType { get; set; }
		public int ExternalSubtype { get; set; }
		public int? ApprovalStatus { get; set; }
		public string ReviewerName { get; set; }
		public DateTime? PlanDateTime { get; set; }
		public DateTime? CreationDateTime { get; set; }
		public DateTime? ReviewDateTime { get; set; }

		public virtual DbObject Object { get; set; }
	}
}
