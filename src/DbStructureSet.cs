/*
 * Holds one structure set's name, description, two optional creation times and its keys, with a
 * link to its DbObject.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbStructureSet : IStructureSetDMA
	{
		public long ID { get; set; }
		public long ObjectID { get; set; }
		public DateTime? CreationDateTime { get; set; }
		public DateTime? StructureSetCreationDateTime { get; set; }
		public string Description { get; set; }
		public string Name { get; set; }

		public virtual DbObject Object { get; set; }
	}
}
