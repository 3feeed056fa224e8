// The stand-in for SQL Server: the stored procedures of rtmedes_dbEntities, run on the SQLite
// connection with parameterized SQL. The DICOM attributes are read from the objects' Data, XML in
// the DICOM Native Model (PS3.19).
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using BLCommon;

namespace SqlServerStandIn
{
    public class StoredProcedures
    {
        private readonly DbConnection mConnection;
        private readonly DbTransaction mTransaction;
        private int mRowsChanged;

        public StoredProcedures(DbConnection _connection, DbTransaction _transaction)
        {
            mConnection = _connection;
            mTransaction = _transaction;
        }

        /// <summary>
        /// Runs the procedure of that name, sets its output parameters and returns the rows it
        /// changed.
        /// </summary>
        public int Run(string _procedure, SqlParameterCollection _parameters)
        {
            object In(string _name) => _parameters[_name].Value is DBNull ? null : _parameters[_name].Value;
            void Out(string _name, object _value) => _parameters[_name].Value = _value ?? DBNull.Value;
            string DCMValue() => GetDCMValue(ReadData((long?)In(DbCommon.Id)), (string)In("Tag"), (string)In("I"));
            switch (_procedure)
            {
                case DbCommon.DbSPGetPatientIDValue: Out(DbCommon.Id, GetPatientID((string)In("PatientFullName"), (string)In("PersonID"))); break;
                case DbCommon.DbSPGetSeriesIDValue: Out(DbCommon.Id, GetSeriesID((string)In("SeriesInstanceUID"), (int?)In("SeriesNumber"))); break;
                case DbCommon.DbSPGetFORID: Out(DbCommon.Id, GetFORID((string)In("FORUID"))); break;
                case DbCommon.DbSPGetIntDCMValue: Out("Value", ToInt(DCMValue())); break;
                case DbCommon.DbSPGetVarcharDCMValue: Out("Value", DCMValue()); break;
                case DbCommon.DbSPGetFloatDCMValue: Out("Value", ToDouble(DCMValue())); break;
                case DbCommon.DbSPGetDateTime2DCMValue: Out("Value", ToDateTime(DCMValue())); break;
                case DbCommon.DbSPUpdateObjectPatientIDValue: UpdateObject(DbCommon.PatientID, (long?)In("ObjectID"), (long?)In(DbCommon.PatientID)); break;
                case DbCommon.DbSPUpdateObjectSeriesIDValue: UpdateObject(DbCommon.SeriesID, (long?)In("ObjectID"), (long?)In(DbCommon.SeriesID)); break;
                case DbCommon.DbSPObjectAddedPatientIssues: ObjectAddedPatientIssues((long?)In("NewObjectID")); break;
                case DbCommon.DbSPObjectAddedSeriesIssues: ObjectAddedSeriesIssues((long?)In("NewObjectID")); break;
                case DbCommon.DbSPIsObjectImage: Out("IsImage", IsObjectImage((long?)In("ObjectID"))); break;
                case DbCommon.DbSPInsertImage: InsertImage((long?)In("ObjectID")); break;
                default: throw new NotSupportedException($"No stored procedure {_procedure}.");
            }
            return mRowsChanged;
        }

        /// <summary>
        /// The Patients row with that name and person id; a new row when there is none.
        /// </summary>
        private long GetPatientID(string _patient_full_name, string _person_id)
        {
            return (long?)Scalar($"SELECT ID FROM {DbCommon.DbTableNamePatients} WHERE PatientFullName IS @p0 AND PersonID IS @p1", _patient_full_name, _person_id)
                ?? Insert(DbCommon.DbTableNamePatients, "PatientFullName, PersonID", _patient_full_name, _person_id);
        }

        private long GetSeriesID(string _series_instance_uid, int? _series_number)
        {
            return (long?)Scalar($"SELECT ID FROM {DbCommon.DbTableNameSeries} WHERE SeriesInstanceUID IS @p0", _series_instance_uid)
                ?? Insert(DbCommon.DbTableNameSeries, "SeriesInstanceUID, SeriesNumber", _series_instance_uid, _series_number);
        }

        private long GetFORID(string _for_uid)
        {
            return (long?)Scalar($"SELECT ID FROM {DbCommon.DbTableNameFORs} WHERE FrameOfReferenceUID IS @p0", _for_uid)
                ?? Insert(DbCommon.DbTableNameFORs, "FrameOfReferenceUID", _for_uid);
        }

        /// <summary>
        /// The object's Data parsed, read once for all the values a procedure takes from it; null
        /// when the object or its Data is missing.
        /// </summary>
        private XElement ReadData(long? _id)
        {
            string data = (string)Scalar($"SELECT {DbCommon.Data} FROM {DbCommon.DbTableNameObjects} WHERE ID = @p0", _id);
            return data == null ? null : XDocument.Parse(data).Root;
        }

        /// <summary>
        /// Value number _i (null meaning 1) of attribute _tag in the object's Data; a person name as
        /// its components joined with ^. Null when the Data, the attribute or the value is missing.
        /// </summary>
        private static string GetDCMValue(XElement _data, string _tag, string _i)
        {
            string number = _i ?? "1";
            XElement value = _data?.Elements("DicomAttribute")
                .Where(a => string.Equals((string)a.Attribute("tag"), _tag, StringComparison.OrdinalIgnoreCase))
                .Elements().FirstOrDefault(v => (string)v.Attribute("number") == number);
            XElement name = value?.Element("Alphabetic");
            if (name != null)
            {
                return string.Join("^", new[] { "FamilyName", "GivenName", "MiddleName", "NamePrefix", "NameSuffix" }.Select(n => (string)name.Element(n))).TrimEnd('^');
            }
            return value?.Value;
        }

        private static int? ToInt(string _value) => _value == null ? (int?)null : int.Parse(_value, CultureInfo.InvariantCulture);
        private static double? ToDouble(string _value) => _value == null ? (double?)null : double.Parse(_value, CultureInfo.InvariantCulture);

        /// <summary>
        /// A DA value is yyyyMMdd, a DT value yyyyMMddHHmmss with an optional fraction.
        /// </summary>
        private static DateTime? ToDateTime(string _value)
        {
            return _value == null ? (DateTime?)null : DateTime.ParseExact(_value, new[] { "yyyyMMdd", "yyyyMMddHHmmss", "yyyyMMddHHmmss.FFFFFF" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        private void UpdateObject(string _column, long? _object_id, long? _value)
        {
            Execute($"UPDATE {DbCommon.DbTableNameObjects} SET {_column} = @p1 WHERE ID = @p0", _object_id, _value);
        }

        /// <summary>
        /// Links the object to the patient of its PatientName and PatientID; without both it stays
        /// unlinked.
        /// </summary>
        private void ObjectAddedPatientIssues(long? _new_object_id)
        {
            XElement data = ReadData(_new_object_id);
            string name = GetDCMValue(data, "00100010", null);
            string person_id = GetDCMValue(data, "00100020", null);
            if (name != null || person_id != null)
            {
                UpdateObject(DbCommon.PatientID, _new_object_id, GetPatientID(name, person_id));
            }
        }

        /// <summary>
        /// Links the object to the series of its SeriesInstanceUID; without one it stays unlinked.
        /// </summary>
        private void ObjectAddedSeriesIssues(long? _new_object_id)
        {
            XElement data = ReadData(_new_object_id);
            string uid = GetDCMValue(data, "0020000E", null);
            if (uid != null)
            {
                UpdateObject(DbCommon.SeriesID, _new_object_id, GetSeriesID(uid, ToInt(GetDCMValue(data, "00200011", null))));
            }
        }

        /// <summary>
        /// CT, MR and PT objects are the slices that the Images table describes.
        /// </summary>
        private bool IsObjectImage(long? _object_id)
        {
            string modality = (string)Scalar($"SELECT {DbCommon.Modality} FROM {DbCommon.DbTableNameObjects} WHERE ID = @p0", _object_id);
            return new[] { "CT", "MR", "PT" }.Contains(modality);
        }

        /// <summary>
        /// Adds the object's Images row from the attributes in its Data.
        /// </summary>
        private void InsertImage(long? _object_id)
        {
            XElement data = ReadData(_object_id);
            double? Number(string _tag, int _i) => ToDouble(GetDCMValue(data, _tag, _i.ToString(CultureInfo.InvariantCulture)));
            string for_uid = GetDCMValue(data, "00200052", null);
            Insert(DbCommon.DbTableNameImages,
                "ObjectID, ImgRows, ImgColumns, FORID, PositionX, PositionY, PositionZ, RowX, RowY, RowZ, ColumnX, ColumnY, ColumnZ, " +
                "PixelSpacingY, PixelSpacingX, SliceLocation, SliceThickness, CreationDateTime",
                _object_id, ToInt(GetDCMValue(data, "00280010", null)), ToInt(GetDCMValue(data, "00280011", null)),
                for_uid == null ? (long?)null : GetFORID(for_uid),
                Number("00200032", 1), Number("00200032", 2), Number("00200032", 3),
                Number("00200037", 1), Number("00200037", 2), Number("00200037", 3),
                Number("00200037", 4), Number("00200037", 5), Number("00200037", 6),
                Number("00280030", 1), Number("00280030", 2), Number("00201041", 1), Number("00180050", 1),
                ToDateTime(GetDCMValue(data, "00080012", null)));
        }

        private DbCommand Command(string _sql, object[] _values)
        {
            DbCommand command = mConnection.CreateCommand();
            command.Transaction = mTransaction;
            command.CommandText = _sql;
            for (int i = 0; i < _values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = _values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private object Scalar(string _sql, params object[] _values)
        {
            using (DbCommand command = Command(_sql, _values))
            {
                object result = command.ExecuteScalar();
                return result is DBNull ? null : result;
            }
        }

        private void Execute(string _sql, params object[] _values)
        {
            using (DbCommand command = Command(_sql, _values))
            {
                mRowsChanged += command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts one row and returns the id SQLite gave it.
        /// </summary>
        private long Insert(string _table, string _columns, params object[] _values)
        {
            Execute($"INSERT INTO {_table} ({_columns}) VALUES ({string.Join(", ", _values.Select((v, i) => "@p" + i))})", _values);
            return (long)Scalar("SELECT last_insert_rowid()");
        }
    }
}
