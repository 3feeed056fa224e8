/*
 * Holds one RT image's description, label and type text, creation time and an optional isocenter
 * position as X/Y/Z parts, keyed by ID and ObjectID.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbRTImage : IRTImageDMA
	{
		public long ID { get; set; }
		public long ObjectID { get; set; }
		public string RTImageDescription { get; set; }
		public string RTImageLabel { get; set; }
		public string RTImageType { get; set; }
		public DateTime? CreationDateTime { get; set; }
		public double? IsocenterPositionX { get; set; }
		public double? IsocenterPositionY { get; set; }
		public double? IsocenterPositionZ { get; set; }

		public virtual DbObject Object { get; set; }
	}
}
