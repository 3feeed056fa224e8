/*
 * Links an RT image to a beam by ID, navigating to both the DbBeam and the DbObject.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbRTImageBeam : IRTImageBeamDMA
	{
		public long RTImageID { get; set; }
		public long BeamID { get; set; }

		public virtual DbBeam Beam { get; set; }
		public virtual DbObject Object { get; set; }
	}
}
