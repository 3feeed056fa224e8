/*
 * Links an RT image to a stub beam by ID; unlike most link types here, it implements no interface.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbRTImageStubBeam
	{
		public long RTImageID { get; set; }
		public long StubBeamID { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual DbStubBeam StubBeam { get; set; }
	}
}
