using System;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;

namespace BLCommon
{
    public static class DbCommon
    {
        /// <summary>
        /// Database table names
        /// </summary>
        #region Table names
        public const string DbTableNameDbUpgradeJournal = "DbUpgradeJournal";
        /// <summary>
        /// These names must match the database tables; SQL built from them breaks if a table is
        /// renamed.
        /// </summary>
        public const string DbTableNameDbVersion = "DbVersion";
        public const string DbTableNameDoses = "Doses";
        public const string DbTableNameDosePlans = "DosePlans";
        public const string DbTableNameDoseBeams = "DoseBeams";
        public const string DbTableNameDoseStubPlans = "DoseStubPlans";
        public const string DbTableNameDoseStubBeams = "DoseStubBeams";
        public const string DbTableNameRTImages = "RTImages";
        public const string DbTableNameRTImagePlans = "RTImagePlans";
        public const string DbTableNameRTImageBeams = "RTImageBeams";
        public const string DbTableNameRTImageStubPlans = "RTImageStubPlans";
        public const string DbTableNameRTImageStubBeams = "RTImageStubBeams";
        public const string DbTableNameFolders = "Folders";
        public const string DbTableNameApplicationSetups = "ApplicationSetups";
        public const string DbTableNameBeams = "Beams";
        public const string DbTableNameStubBeams = "StubBeams";
        public const string DbTableNameFORs = "FORs";
        public const string DbTableNameFiles = "Files";
        public const string DbTableNameImages = "Images";
        public const string DbTableNamePlans = "Plans";
        public const string DbTableNamePlanStrSets = "PlanStrSets";
        public const string DbTableNamePlanStubStrSets = "PlanStubStrSets";
        public const string DbTableNameStubPlans = "StubPlans";
        public const string DbTableNameStubStrSets = "StubStrSets";
        public const string DbTableNameObjects = "Objects";
        public const string DbTableCleanupFiles = "CleanupFiles";
        public const string DbTableNamePatients = "Patients";
        public const string DbTableNameSeries = "Series";
        public const string DbTableNameStructureSets = "StructureSets";
        public const string DbTableNameStrSetRefImages = "StrSetRefImages";
        public const string DbTableNameStrSetRefStubImages = "StrSetRefStubImages";
        public const string DbTableNameStubImages = "StubImages";
        #endregion Table names

        #region procedures and functions
        /// <summary>
        /// Procedure names must equal those used in the rtmedes_dbEntities function imports.
        /// </summary>
        public const string DbSPGetDateTime2DCMValue = "uspGetDateTime2DCMValue";
        public const string DbSPGetFloatDCMValue = "uspGetFloatDCMValue";
        public const string DbSPGetFORID = "uspGetFORID";
        public const string DbSPGetVarcharDCMValue = "uspGetVarcharDCMValue";
        public const string DbSPGetIntDCMValue = "uspGetIntDCMValue";
        public const string DbSPGetPatientIDValue = "uspGetPatientID";
        public const string DbSPGetSeriesIDValue = "uspGetSeriesID";
        public const string DbSPInsertImage = "uspInsertImage";
        public const string DbSPIsObjectImage = "uspIsObjectImage";
        public const string DbSPUpdateObjectPatientIDValue = "uspUpdateObjectPatientID";
        public const string DbSPUpdateObjectSeriesIDValue = "uspUpdateObjectSeriesID";
        public const string DbSPObjectAddedPatientIssues = "uspObjectAddedPatientIssues";
        public const string DbSPObjectAddedSeriesIssues = "uspObjectAddedSeriesIssues";
        /// <summary>
        /// This matches the DbFunction mapping on ChecksumString.
        /// </summary>
        public const string DbFnCalculateChecksumString = "ufnChecksumString";
        #endregion procedures and functions

        /// <summary>
        /// The name of the database trigger that fires when an object is inserted.
        /// </summary>
        public const string DbTRObjectInserted = "trObjectInserted";

        #region table parameters
        /// <summary>
        /// table parameter external subtype
        /// </summary>
        public const string ExternalSubtype = "ExternalSubtype";

        /// <summary>
        /// table parameter timestamp
        /// </summary>
        public const string LockedSince = "LockedSince";

        /// <summary>
        /// table parameter rootFolder locked state
        /// </summary>
        public const string LockedState = "LockedState";

        /// <summary>
        /// number of frames in a video
        /// </summary>
        public const string NumberOfFrames = "NumberOfFrames";

        /// <summary>
        /// table parameter folder
        /// </summary>
        public const string RootFolder = "RootFolder";

        /// <summary>
        /// table parameter folder id
        /// </summary>
        public const string RootFolderID = "RootFolderID";

        /// <summary>
        /// table parameter path
        /// </summary>
        public const string Path = "Path";

        /// <summary>
        /// table parameter timestamp 
        /// </summary>
        public const string DateTime = "DateTime";

        /// <summary>
        /// table parameter size
        /// </summary>
        public const string Size = "Size";

        /// <summary>
        /// table parameter checkSum
        /// </summary>
        public const string CheckSum = "Checksum";

        /// <summary>
        /// table parameter object id
        /// </summary>
        public const string ObjectId = "ObjectId";

        /// <summary>
        /// table parameter parentFileId
        /// </summary>
        public const string ParentFile = "ParentFile";

        /// <summary>
        /// table parameter patientID
        /// </summary>
        public const string PatientID = "PatientID";

        /// <summary>
        /// table parameter series id
        /// </summary>
        public const string SeriesID = "SeriesID";

        /// <summary>
        /// table parameter rtimestamp
        /// </summary>
        public const string RealTimeStamp = "RealTimeStamp";

        /// <summary>
        /// table parameter sopClassUID
        /// </summary>
        public const string SopClass = "SOPClassUID";

        /// <summary>
        /// table parameter sopInstanceUID
        /// </summary>
        public const string SopInstance = "SOPInstanceUID";

        /// <summary>
        /// table parameter Modality
        /// </summary>
        public const string Modality = "Modality";

        /// <summary>
        /// table parameter xml- string of dicom tags
        /// </summary>
        public const string Data = "Data";

        /// <summary>
        /// Column name constants are used as SQL or parameter names, so a spelling change breaks
        /// them silently.
        /// </summary>
        public const string Id = "ID";

        /// <summary>
        /// instance name for local database
        /// </summary>
        public const string LocalDBInstanceName = "(localdb)";


        #endregion table parameters
    }
}
