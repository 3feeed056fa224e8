/*
 * Keeps only an ID and SOPInstanceUID, plus the structure set link records that refer to it, which
 * start as an empty set.
 */
namespace BLCommon
{
	using System.Collections.Generic;
	using DataModelAbstraction;

	public class DbStubImage : IStubImageDMA
	{
		public DbStubImage()
		{
			this.StrSetRefStubImages = new HashSet<DbStrSetRefStubImage>();
		}

		public long ID { get; set; }
		public string SOPInstanceUID { get; set; }

		public virtual ICollection<DbStrSetRefStubImage> StrSetRefStubImages { get; set; }
	}
}
