/*
 * Records one upgrade step as a from-version and to-version pair with the time it ran.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbUpgradeJournal 
	{
		public long ID { get; set; }
		public long FromVersion { get; set; }
		public long ToVersion { get; set; }
		public DateTime UpgradedOn { get; set; }
	}
}
