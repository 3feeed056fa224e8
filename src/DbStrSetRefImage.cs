/*
 * Pairs a StructureSetID with an ImageID, navigating to DbObject twice through Object and Object1.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbStrSetRefImage : IStrSetRefImageDMA
	{
		public long StructureSetID { get; set; }
		public long ImageID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbObject Object1 { get; set; }
	}
}
