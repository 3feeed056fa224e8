/*
 * Describes one dose record: its keys, an optional FORID, type and comment text, summation and
 * units codes, a creation time, position and column orientation parts, grid size, frame count,
 * pixel spacing and a scaling factor.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbDose : IDoseDMA
	{
		public long ID { get; set; }
		public long ObjectID { get; set; }
		public long? FORID { get; set; }
		public string DoseType { get; set; }
		public string DoseComment { get; set; }
		public int DoseSummationType { get; set; }
		public DateTime? CreationDateTime { get; set; }
		public double? PositionX { get; set; }
		public double? PositionY { get; set; }
		public double? PositionZ { get; set; }
		public double? OrientationColumnX { get; set; }
		public double? OrientationColumnY { get; set; }
		public double? OrientationColumnZ { get; set; }
		public int? Columns { get; set; }
		public int? Rows { get; set; }
		public int? NumberOfFrames { get; set; }
		public double? PixelSpacingRow { get; set; }
		public double? PixelSpacingColumn { get; set; }
		public double? DoseGridScaling { get; set; }
		/// <summary>
		/// Units and DoseSummationType are non-nullable, so an unset value reads as 0 rather than
		/// null.
		/// </summary>
		public int Units { get; set; }

		public virtual DbObject Object { get; set; }
	}
}
