/*
 * Holds one application setup record: two numeric keys, an optional setup number, name and type
 * text, and a link to its DbObject.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbApplicationSetup : IApplicationSetupDMA
	{
		public long ID { get; set; }
		public long PlanObjectID { get; set; }
		public int? ApplicationSetupNumber { get; set; }
		public string ApplicationSetupName { get; set; }
		public string ApplicationSetupType { get; set; }

		public virtual DbObject Object { get; set; }
	}
}
