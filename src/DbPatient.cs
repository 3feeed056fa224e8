/*
 * Stores a patient's full name, a PersonID string, raw timestamp bytes and an optional birthdate
 * under a numeric ID.
 */
namespace BLCommon
{
	using System;
	using DataModelAbstraction;

	public class DbPatient : IPatientDMA
	{
		public long ID { get; set; }
		public string PatientFullName { get; set; }
		public string PersonID { get; set; }
		public byte[] Timestamp { get; set; }
		public DateTime? Birthdate { get; set; }
	}
}
