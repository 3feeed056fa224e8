/*
 * Records one file: its path, optional root folder key, two times, size, checksum, owning object
 * key, parent file number and path hash, with navigations to its DbFolder and DbObject.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbFile : IFileDMA
	{
		public long ID { get; set; }
		public byte[] Timestamp { get; set; }
		public long? RootFolderID { get; set; }
		public string Path { get; set; }
		public DateTime? DateTime { get; set; }
		public DateTime? RealTimeStamp { get; set; }
		public long? Size { get; set; }
		public string Checksum { get; set; }
		public long? ObjectId { get; set; }
		public int? ParentFile { get; set; }
		public int? PathHash { get; set; }

		public virtual DbFolder Folder { get; set; }
		public virtual DbObject Object { get; set; }
	}
}
