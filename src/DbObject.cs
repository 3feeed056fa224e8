/*
 * Serves as the record that beams, doses, images, plans, structure sets, RT images, files,
 * application setups and the link records navigate to through Object or Object1. It keeps one
 * collection per such relation, and two for the four link types that refer to it twice
 * (DbDosePlan, DbPlanStrSet, DbRTImagePlan, DbStrSetRefImage), the second ending in 1. Its scalar
 * fields hold SOP class and instance UIDs, modality, a data string, timestamp bytes and optional
 * patient and series keys.
 */
namespace BLCommon
{
	using System.Collections.Generic;
	using DataModelAbstraction;

	public class DbObject : IObjectDMA
	{
		/// <summary>
		/// Fills all 24 collection properties with empty HashSets so a new object can take children
		/// at once. The Db classes declare no Equals override, so these sets compare by reference:
		/// adding the same instance twice keeps one entry, while two instances with equal values
		/// are both kept. A new collection property must also be set here, or it stays null until
		/// assigned.
		/// </summary>
		public DbObject()
		{
			this.Beams = new HashSet<DbBeam>();
			this.DoseBeams = new HashSet<DbDoseBeam>();
			this.DosePlans = new HashSet<DbDosePlan>();
			this.DosePlans1 = new HashSet<DbDosePlan>();
			this.Doses = new HashSet<DbDose>();
			this.DoseStubBeams = new HashSet<DbDoseStubBeam>();
			this.DoseStubPlans = new HashSet<DbDoseStubPlan>();
			this.Files = new HashSet<DbFile>();
			this.Images = new HashSet<DbImage>();
			this.Plans = new HashSet<DbPlan>();
			this.PlanStrSets = new HashSet<DbPlanStrSet>();
			this.PlanStrSets1 = new HashSet<DbPlanStrSet>();
			this.PlanStubStrSets = new HashSet<DbPlanStubStrSet>();
			this.RTImageBeams = new HashSet<DbRTImageBeam>();
			this.RTImagePlans = new HashSet<DbRTImagePlan>();
			this.RTImagePlans1 = new HashSet<DbRTImagePlan>();
			this.RTImages = new HashSet<DbRTImage>();
			this.RTImageStubBeams = new HashSet<DbRTImageStubBeam>();
			this.RTImageStubPlans = new HashSet<DbRTImageStubPlan>();
			this.StrSetRefImages = new HashSet<DbStrSetRefImage>();
			this.StrSetRefImages1 = new HashSet<DbStrSetRefImage>();
			this.StructureSets = new HashSet<DbStructureSet>();
			this.ApplicationSetups = new HashSet<DbApplicationSetup>();
			this.StrSetRefStubImages = new HashSet<DbStrSetRefStubImage>();
		}

		public long ID { get; set; }
		public byte[] Timestamp { get; set; }
		public string SOPClassUID { get; set; }
		public string SOPInstanceUID { get; set; }
		public string Modality { get; set; }
		public string Data { get; set; }
		/// <summary>
		/// Both keys are nullable, so an object may carry no patient or series key at all.
		/// </summary>
		public long? PatientID { get; set; }
		public long? SeriesID { get; set; }

		/// <summary>
		/// These collections are virtual and publicly settable, so a subclass may override them and
		/// a caller may replace the set created in the constructor.
		/// </summary>
		public virtual ICollection<DbBeam> Beams { get; set; }
		public virtual ICollection<DbDoseBeam> DoseBeams { get; set; }
		public virtual ICollection<DbDosePlan> DosePlans { get; set; }
		/// <summary>
		/// DbDosePlan refers to DbObject twice, through Object and Object1, hence two collections
		/// of it here; the same holds for PlanStrSets1, RTImagePlans1 and StrSetRefImages1.
		/// </summary>
		public virtual ICollection<DbDosePlan> DosePlans1 { get; set; }
		public virtual ICollection<DbDose> Doses { get; set; }
		public virtual ICollection<DbDoseStubBeam> DoseStubBeams { get; set; }
		public virtual ICollection<DbDoseStubPlan> DoseStubPlans { get; set; }
		public virtual ICollection<DbFile> Files { get; set; }
		public virtual ICollection<DbImage> Images { get; set; }
		public virtual ICollection<DbPlan> Plans { get; set; }
		public virtual ICollection<DbPlanStrSet> PlanStrSets { get; set; }
		public virtual ICollection<DbPlanStrSet> PlanStrSets1 { get; set; }
		public virtual ICollection<DbPlanStubStrSet> PlanStubStrSets { get; set; }
		public virtual ICollection<DbRTImageBeam> RTImageBeams { get; set; }
		public virtual ICollection<DbRTImagePlan> RTImagePlans { get; set; }
		public virtual ICollection<DbRTImagePlan> RTImagePlans1 { get; set; }
		public virtual ICollection<DbRTImage> RTImages { get; set; }
		public virtual ICollection<DbRTImageStubBeam> RTImageStubBeams { get; set; }
		public virtual ICollection<DbRTImageStubPlan> RTImageStubPlans { get; set; }
		public virtual ICollection<DbStrSetRefImage> StrSetRefImages { get; set; }
		public virtual ICollection<DbStrSetRefImage> StrSetRefImages1 { get; set; }
		public virtual ICollection<DbStructureSet> StructureSets { get; set; }
		public virtual ICollection<DbApplicationSetup> ApplicationSetups { get; set; }
		public virtual ICollection<DbStrSetRefStubImage> StrSetRefStubImages { get; set; }
	}
}
