/*
 * Holds a series' name, description, date-time, SeriesInstanceUID and optional number under a
 * numeric ID.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbSeries : ISeriesDMA
	{
		public long ID { get; set; }
		public string Description { get; set; }
		public string Name { get; set; }
		public DateTime? SeriesDateTime { get; set; }
		public string SeriesInstanceUID { get; set; }
		public long? SeriesNumber { get; set; }
	}
}
