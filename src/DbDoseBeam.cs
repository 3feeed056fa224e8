/*
 * Links a dose, by DoseID, to a beam, by BeamID, with navigations to both.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbDoseBeam : IDoseBeamDMA
	{
		public long DoseID { get; set; }
		public long BeamID { get; set; }

		public virtual DbBeam Beam { get; set; }
		public virtual DbObject Object { get; set; }
	}
}
