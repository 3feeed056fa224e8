/*
 * Carries one beam's keys, number, name, description and three integer type codes, and links it to
 * its DbObject and to the dose and RT image link records that point at it.
 */
namespace BLCommon
{
	using System;
	using System.Collections.Generic;
	using DataModelAbstraction;

	public class DbBeam : IBeamDMA
	{
		/// <summary>
		/// Starts both link collections empty so callers can add to them without a null check.
		/// </summary>
		public DbBeam()
		{
			this.DoseBeams = new HashSet<DbDoseBeam>();
			this.RTImageBeams = new HashSet<DbRTImageBeam>();
		}

		public long ID { get; set; }
		public long PlanObjectID { get; set; }
		public int? Number { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public int BeamTechniqueType { get; set; }
		public int DicomBeamType { get; set; }
		public int RadiationType { get; set; }

		public virtual DbObject Object { get; set; }
		public virtual ICollection<DbDoseBeam> DoseBeams { get; set; }
		public virtual ICollection<DbRTImageBeam> RTImageBeams { get; set; }
	}
}
