namespace BLCommon
{
	using System;
	using System.Collections.Generic;
	using DataModelAbstraction;

	/// <summary>
	/// Records a folder's symbolic name, path, active and lock flags, lock time and path hash, plus
	/// the files under it, which start as an empty set.
	/// </summary>
	public class DbFolder : IFolderDMA
	{
		public DbFolder()
		{
			this.Files = new HashSet<DbFile>();
		}

		public long ID { get; set; }
		public string SymbolicName { get; set; }
		public string Path { get; set; }
		public bool? Active { get; set; }
		public int? LockedState { get; set; }
		public DateTime? LockedSince { get; set; }
		public int? PathHash { get; set; }

		public virtual ICollection<DbFile> Files { get; set; }
	}
}
