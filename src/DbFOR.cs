/*
 * Pairs a numeric ID with a FrameOfReferenceUID string; it implements no interface.
 */
namespace BLCommon
{
	using DataModelAbstraction;

	public class DbFOR
	{
		public long ID { get; set; }
		public string FrameOfReferenceUID { get; set; }
	}
}
