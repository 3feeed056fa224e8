using DataModelAbstraction;
using DM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLCommon
{
    /// <summary> Interface for database services based on a physical database. </summary>
    public interface IDatabaseBL : IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        #region properties

        /// <summary>
        /// True once a connection has been opened successfully; callers must check this before
        /// issuing queries.
        /// </summary>
        bool DbConnectionInitialized { get; }

        #endregion

        #region database creation/source

        /// <summary>
        /// Handles the collected paths that have no matching record yet; the token lets a long scan
        /// stop between files.
        /// </summary>
        void ProcessNotExistingFiles(IFilePathCollector _collected_paths,
                                     System.Threading.CancellationToken _token);

        /// <summary> Connects to a database and creates said database if it doesn't exist, depending on _create_new_db.
        ///           </summary>
        /// <param name="_db_dir">        Full name of the database file. </param>
        /// <param name="_create_new_db"> Whether to create a new database, if there is none at the specified path. </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
        bool ConnectToDb(string _db_dir, bool _create_new_db);

        /// <summary> Stops the database instance. </summary>
        void StopDbSrvrInstance();

        /// <summary> Deletes all content(databases) and closes/stops the recorder and reader. </summary>
        void ResetDb();

        #endregion database creation/source

        #region database records manipulation

        /// <summary> Adds an object to the database. </summary>
        /// <param name="_data_object"> The data object to add (Dicom etc). </param>
        /// <param name="_fileInfo">    Path to the file from which the data was loaded. </param>
        /// <param name="_dcmInfo">     The DICOM information, if any is available. Use null otherwise. </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
        bool AddRecord(IDataCommon _data_object,
                       FileProperties _fileInfo,
                       DCMInfo? _dcmInfo);

        #endregion database records manipulation

        #region database record retrival

        /// <summary> Gets the number of records in the database. </summary>
        long GetObjectCount();

        /// <summary>
        /// The caller supplies and owns the context, so the results are only valid while that
        /// context is alive.
        /// </summary>
        IEnumerable<DbObject> GetObjectsByModality(string _modality, rtmedes_dbEntities _db_context);

        /// <summary>
        /// An empty id list yields an empty sequence, not every object.
        /// </summary>
        IEnumerable<DbObject> GetObjectsByObjectID(IEnumerable<long> _object_ids, rtmedes_dbEntities _db_context);

        /// <summary>
        /// Returns objects whose modality is not in the given collection.
        /// </summary>
        IEnumerable<DbObject> GetObjectsForOtherModalities(ICollection<string> _modalities, rtmedes_dbEntities _db_context);

        /// <summary>
        /// Files are matched by the watched root folder they were collected under.
        /// </summary>
        IEnumerable<FileProperties> GetFiles(string _root_folder);

        /// <summary>
        /// Seed value for id generation, so new objects continue after the highest stored id.
        /// </summary>
        long GetMaxObjectID();

        string GetFullDbPath();

        #endregion

        #region database contents deletion

        /// <summary>
        /// A source is identified by its root folder plus a path relative to it, not by an absolute
        /// path.
        /// </summary>
        void DeleteSourceObject(string _root_folder, string _relative_path);

        void DeleteFilesWithoutObjects(string _full_path);

        /// <summary>
        /// Raised when outdated objects have been removed, so listeners can refresh their views.
        /// </summary>
        event EventHandler<Usuals.EventTools.AddedEventArgs<IDatabaseBL>> OutdatedObjectsDeletionFinished;

        #endregion database contents deletion

        #region database contents retreival

        /// <summary>
        /// Each call returns a new context that the caller must dispose; queries below take such a
        /// context.
        /// </summary>
        rtmedes_dbEntities GetNewReaderDataContext();

        #endregion database contents retreival

        #region folder/file reading/watching

        /// <summary>
        /// Returns false when the folder could not be added, for example if it is already watched.
        /// </summary>
        bool AddFolderToWatch(FolderInfo _folder);

        bool RemoveFolderToWatch(FolderInfo _folder);

        /// <summary>
        /// A null object id removes only the listed file records.
        /// </summary>
        void RemoveRecord(long? _object_id,
                          IList<long> _file_ids);

        bool ModifyFolderToWatch(FolderInfo _folder);

        IEnumerable<FolderInfo> GetFoldersToWatch();

        /// <summary>
        /// Rewrites stored paths under a root when a folder is moved, keeping records attached to
        /// their files.
        /// </summary>
        bool ModifyFolderPath(string _root, string _old_path, string _new_path);

        bool UpdateRelativePath(string _root, string _old_path, string _new_path);

        #endregion folder/file reading/watching

        #region recording records

        /// <summary>
        /// Stops the background writer; records queued after this call are not stored.
        /// </summary>
        void StopRecorder();

        #endregion recording records

        #region db/disk cache

        void ClearRecordCache();

        #endregion db/disk cache

        /// <summary>
        /// These queries stay deferred and run against the given context, so enumerate them before
        /// disposing it.
        /// </summary>
        IQueryable<DbApplicationSetup> GetApplicationSetups(rtmedes_dbEntities _data_context);
        IQueryable<DbPatient> GetPatients(rtmedes_dbEntities _data_context);
        IQueryable<DbPlan> GetPlans(rtmedes_dbEntities _data_context);
        IQueryable<DbStructureSet> GetStructureSets(rtmedes_dbEntities _data_context);

        IQueryable<IObjectDMA> GetObjects(rtmedes_dbEntities _data_context);

        IQueryable<IDosePlanDMA> GetDosePlans(rtmedes_dbEntities _data_context);

        IQueryable<IDoseDMA> GetDoses(rtmedes_dbEntities _data_context);

        IQueryable<IBeamDMA> GetBeams(rtmedes_dbEntities _data_context);

        IQueryable<IDoseBeamDMA> GetDoseBeams(rtmedes_dbEntities _data_context);

        IQueryable<IPlanStrSetDMA> GetPlanStrSets(rtmedes_dbEntities _data_context);

        IQueryable<IPlanStubStrSetDMA> GetPlanStubStrSets(rtmedes_dbEntities _data_context);

        IQueryable<IImageDMA> GetImages(rtmedes_dbEntities _data_context);

        IQueryable<ISeriesDMA> GetSeries(rtmedes_dbEntities _data_context);

        IQueryable<IStrSetRefImageDMA> GetStrSetRefImages(rtmedes_dbEntities _data_context);

        IQueryable<IStrSetRefStubImageDMA> GetStrSetRefStubImages(rtmedes_dbEntities _data_context);

        IQueryable<IStubPlanDMA> GetStubPlans(rtmedes_dbEntities _data_context);

        IQueryable<IStubImageDMA> GetStubImages(rtmedes_dbEntities _data_context);

        IQueryable<IRTImageDMA> GetRTImages(rtmedes_dbEntities _data_context);

        IQueryable<IRTImageBeamDMA> GetRTImageBeams(rtmedes_dbEntities _data_context);

        IQueryable<IRTImagePlanDMA> GetRTImagePlans(rtmedes_dbEntities _data_context);

        IQueryable<IRTImageStubPlanDMA> GetRTImageStubPlans(rtmedes_dbEntities _data_context);

        IQueryable<IDoseStubPlan_DMA> GetDoseStubPlans(rtmedes_dbEntities _data_context);

        IQueryable<IFileDMA> GetFiles(rtmedes_dbEntities _data_context);

        IQueryable<IFolderDMA> GetFolders(rtmedes_dbEntities _data_context);
    }
}
