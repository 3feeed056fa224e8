/*
 * Stores a single Version number under an int ID, unlike the long IDs used elsewhere.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbVersion
	{
		public int ID { get; set; }
		public long Version { get; set; }
	}
}
