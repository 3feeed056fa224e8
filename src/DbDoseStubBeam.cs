/*
 * Links a dose to a stub beam by ID, with navigations to each; it implements no interface.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbDoseStubBeam
	{
		public long DoseID { get; set; }
		public long StubBeamID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbStubBeam StubBeam { get; set; }
	}
}
