/*
 * Pairs a StructureSetID with a StubImageID and navigates to the DbObject and the DbStubImage.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbStrSetRefStubImage : IStrSetRefStubImageDMA
	{
		public long StructureSetID { get; set; }
		public long StubImageID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbStubImage StubImage { get; set; }
	}
}
