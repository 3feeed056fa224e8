/*
 * Holds one image's optional column and row counts, FORID and creation time, a position and Row
 * and Column direction parts as X/Y/Z values, pixel spacing, slice location and thickness, and its
 * DbObject link.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbImage : IImageDMA
	{
		public long ID { get; set; }
		public long ObjectID { get; set; }
		public int? ImgColumns { get; set; }
		public int? ImgRows { get; set; }
		public long? FORID { get; set; }
		public DateTime? CreationDateTime { get; set; }
		public double? PositionX { get; set; }
		public double? PositionY { get; set; }
		public double? PositionZ { get; set; }
		public double? RowX { get; set; }
		public double? RowY { get; set; }
		public double? RowZ { get; set; }
		public double? ColumnX { get; set; }
		public double? ColumnY { get; set; }
		public double? ColumnZ { get; set; }
		public double? PixelSpacingX { get; set; }
		public double? PixelSpacingY { get; set; }
		public double? SliceLocation { get; set; }
		public double? SliceThickness { get; set; }

		public virtual DbObject Object { get; set; }
	}
}
