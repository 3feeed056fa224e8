/*
 * Entity Framework 6 context for the application's database: it exposes one DbSet per entity type
 * for LINQ queries and change tracking, and wraps the model's stored-procedure imports as methods
 * that turn their arguments into ObjectParameter values and run them through the underlying
 * ObjectContext. Procedures that hand back a value do so through an ObjectParameter the caller
 * creates and reads after the call. The second partial declaration adds constructors taking a
 * connection string or an existing DbConnection, turns off database initialization for this
 * context type, and maps the store checksum function for use inside queries.
 */
namespace BLCommon
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    
    /// <summary>
    /// dbEntities provides interface to the database.
    /// </summary>
    public partial class rtmedes_dbEntities : DbContext
    {
        /// <summary>
        /// The name= form makes EF read the connection string of that name from the application
        /// configuration; if no such entry exists, construction fails instead of treating the text
        /// as a connection string.
        /// </summary>
        public rtmedes_dbEntities()
            : base("name=rtmedes_dbEntities")
        {
        }

        /// <summary>
        /// Throwing here means the model is never built from code conventions; it must come from
        /// the mapping metadata named in the connection string, so a plain SQL connection string
        /// without that metadata ends in this exception on first use.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// Each set maps one entity type of the model; queries on it are translated to SQL against
        /// its mapped table, and added or removed entities are written on SaveChanges.
        /// </summary>
        public virtual DbSet<DbBeam> DbBeams { get; set; }
        public virtual DbSet<DbUpgradeJournal> DbUpgradeJournals { get; set; }
        public virtual DbSet<DbVersion> DbVersions { get; set; }
        public virtual DbSet<DbDoseBeam> DbDoseBeams { get; set; }
        public virtual DbSet<DbDosePlan> DbDosePlans { get; set; }
        public virtual DbSet<DbDose> DbDoses { get; set; }
        public virtual DbSet<DbDoseStubBeam> DbDoseStubBeams { get; set; }
        public virtual DbSet<DbDoseStubPlan> DbDoseStubPlans { get; set; }
        public virtual DbSet<DbFile> DbFiles { get; set; }
        public virtual DbSet<DbFolder> DbFolders { get; set; }
        public virtual DbSet<DbFOR> DbFORs { get; set; }
        public virtual DbSet<DbImage> DbImages { get; set; }
        public virtual DbSet<DbObject> DbObjects { get; set; }
        public virtual DbSet<DbPlan> DbPlans { get; set; }
        public virtual DbSet<DbPlanStrSet> DbPlanStrSets { get; set; }
        public virtual DbSet<DbPlanStubStrSet> DbPlanStubStrSets { get; set; }
        public virtual DbSet<DbRTImageBeam> DbRTImageBeams { get; set; }
        public virtual DbSet<DbRTImagePlan> DbRTImagePlans { get; set; }
        public virtual DbSet<DbRTImage> DbRTImages { get; set; }
        public virtual DbSet<DbRTImageStubBeam> DbRTImageStubBeams { get; set; }
        public virtual DbSet<DbRTImageStubPlan> DbRTImageStubPlans { get; set; }
        public virtual DbSet<DbStrSetRefImage> DbStrSetRefImages { get; set; }
        public virtual DbSet<DbStructureSet> DbStructureSets { get; set; }
        public virtual DbSet<DbStubBeam> DbStubBeams { get; set; }
        public virtual DbSet<DbStubPlan> DbStubPlans { get; set; }
        public virtual DbSet<DbStubStrSet> DbStubStrSets { get; set; }
        public virtual DbSet<DbApplicationSetup> DbApplicationSetups { get; set; }
        public virtual DbSet<DbStrSetRefStubImage> DbStrSetRefStubImages { get; set; }
        public virtual DbSet<DbStubImage> DbStubImages { get; set; }
        public virtual DbSet<DbSeries> DbSeries { get; set; }
        public virtual DbSet<DbPatient> DbPatients { get; set; }
    
        /// <summary>
        /// The procedure's result arrives in the caller's value parameter, which must be created
        /// before the call with the name and type the function import expects and is read from its
        /// Value afterwards; the int returned is the rows-affected count from ExecuteFunction, not
        /// the DCM value.
        /// </summary>
        public virtual int uspGetIntDCMValue(Nullable<long> iD, string tag, ObjectParameter value, string i)
        {
            // A null ID still yields a parameter: the typed, value-less form makes the procedure
            // receive a database NULL instead of the parameter being left out.
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(long));
    
            var tagParameter = tag != null ?
                new ObjectParameter("Tag", tag) :
                new ObjectParameter("Tag", typeof(string));
    
            var iParameter = i != null ?
                new ObjectParameter("I", i) :
                new ObjectParameter("I", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspGetIntDCMValue", iDParameter, tagParameter, value, iParameter);
        }
    
        /// <summary>
        /// Sends the full name and person id, with iD as the caller-created output slot that holds
        /// the id after the call.
        /// </summary>
        public virtual int uspGetPatientID(string patientFullName, string personID, ObjectParameter iD)
        {
            var patientFullNameParameter = patientFullName != null ?
                new ObjectParameter("PatientFullName", patientFullName) :
                new ObjectParameter("PatientFullName", typeof(string));
    
            var personIDParameter = personID != null ?
                new ObjectParameter("PersonID", personID) :
                new ObjectParameter("PersonID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspGetPatientID", patientFullNameParameter, personIDParameter, iD);
        }
    
        public virtual int uspGetSeriesID(string seriesInstanceUID, Nullable<int> seriesNumber, ObjectParameter iD)
        {
            var seriesInstanceUIDParameter = seriesInstanceUID != null ?
                new ObjectParameter("SeriesInstanceUID", seriesInstanceUID) :
                new ObjectParameter("SeriesInstanceUID", typeof(string));
    
            // SeriesNumber is an int, unlike the long ids elsewhere, so a null series number
            // becomes a NULL typed as int.
            var seriesNumberParameter = seriesNumber.HasValue ?
                new ObjectParameter("SeriesNumber", seriesNumber) :
                new ObjectParameter("SeriesNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspGetSeriesID", seriesInstanceUIDParameter, seriesNumberParameter, iD);
        }
    
        /// <summary>
        /// Same shape as uspGetIntDCMValue; only the procedure name differs, so the caller's value
        /// parameter must carry the type this procedure writes.
        /// </summary>
        public virtual int uspGetVarcharDCMValue(Nullable<long> iD, string tag, ObjectParameter value, string i)
        {
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(long));
    
            var tagParameter = tag != null ?
                new ObjectParameter("Tag", tag) :
                new ObjectParameter("Tag", typeof(string));
    
            var iParameter = i != null ?
                new ObjectParameter("I", i) :
                new ObjectParameter("I", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspGetVarcharDCMValue", iDParameter, tagParameter, value, iParameter);
        }
    
        /// <summary>
        /// Takes only the new object's id and has no output parameter, so the rows-affected count
        /// returned is all the caller learns from the call.
        /// </summary>
        public virtual int uspObjectAddedPatientIssues(Nullable<long> newObjectID)
        {
            var newObjectIDParameter = newObjectID.HasValue ?
                new ObjectParameter("NewObjectID", newObjectID) :
                new ObjectParameter("NewObjectID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspObjectAddedPatientIssues", newObjectIDParameter);
        }
    
        public virtual int uspObjectAddedSeriesIssues(Nullable<long> newObjectID)
        {
            var newObjectIDParameter = newObjectID.HasValue ?
                new ObjectParameter("NewObjectID", newObjectID) :
                new ObjectParameter("NewObjectID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspObjectAddedSeriesIssues", newObjectIDParameter);
        }
    
        /// <summary>
        /// Both ids are nullable; passing null sends NULL to the procedure instead of skipping the
        /// call.
        /// </summary>
        public virtual int uspUpdateObjectPatientID(Nullable<long> objectID, Nullable<long> patientID)
        {
            var objectIDParameter = objectID.HasValue ?
                new ObjectParameter("ObjectID", objectID) :
                new ObjectParameter("ObjectID", typeof(long));
    
            var patientIDParameter = patientID.HasValue ?
                new ObjectParameter("PatientID", patientID) :
                new ObjectParameter("PatientID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspUpdateObjectPatientID", objectIDParameter, patientIDParameter);
        }
    
        public virtual int uspUpdateObjectSeriesID(Nullable<long> objectID, Nullable<long> seriesID)
        {
            var objectIDParameter = objectID.HasValue ?
                new ObjectParameter("ObjectID", objectID) :
                new ObjectParameter("ObjectID", typeof(long));
    
            var seriesIDParameter = seriesID.HasValue ?
                new ObjectParameter("SeriesID", seriesID) :
                new ObjectParameter("SeriesID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspUpdateObjectSeriesID", objectIDParameter, seriesIDParameter);
        }
    
        /// <summary>
        /// Same pattern as the other DCM value readers; value must be typed for what this procedure
        /// writes.
        /// </summary>
        public virtual int uspGetDateTime2DCMValue(Nullable<long> iD, string tag, ObjectParameter value, string i)
        {
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(long));
    
            var tagParameter = tag != null ?
                new ObjectParameter("Tag", tag) :
                new ObjectParameter("Tag", typeof(string));
    
            var iParameter = i != null ?
                new ObjectParameter("I", i) :
                new ObjectParameter("I", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspGetDateTime2DCMValue", iDParameter, tagParameter, value, iParameter);
        }
    
        public virtual int uspGetFloatDCMValue(Nullable<long> iD, string tag, ObjectParameter value, string i)
        {
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(long));
    
            var tagParameter = tag != null ?
                new ObjectParameter("Tag", tag) :
                new ObjectParameter("Tag", typeof(string));
    
            var iParameter = i != null ?
                new ObjectParameter("I", i) :
                new ObjectParameter("I", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspGetFloatDCMValue", iDParameter, tagParameter, value, iParameter);
        }
    
        /// <summary>
        /// FORUID is the only input; the matching id comes back in iD, not in the return value.
        /// </summary>
        public virtual int uspGetFORID(string fORUID, ObjectParameter iD)
        {
            var fORUIDParameter = fORUID != null ?
                new ObjectParameter("FORUID", fORUID) :
                new ObjectParameter("FORUID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspGetFORID", fORUIDParameter, iD);
        }
    
        public virtual int uspInsertImage(Nullable<long> objectID)
        {
            var objectIDParameter = objectID.HasValue ?
                new ObjectParameter("ObjectID", objectID) :
                new ObjectParameter("ObjectID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspInsertImage", objectIDParameter);
        }
    
        /// <summary>
        /// The answer comes back in isImage, which the caller reads after the call; the returned
        /// int is only the rows-affected count.
        /// </summary>
        public virtual int uspIsObjectImage(Nullable<long> objectID, ObjectParameter isImage)
        {
            var objectIDParameter = objectID.HasValue ?
                new ObjectParameter("ObjectID", objectID) :
                new ObjectParameter("ObjectID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uspIsObjectImage", objectIDParameter, isImage);
        }
    }
    /// <summary>
    /// DbEntities complemented with methods not changed during model regeneration.
    /// </summary>
    public partial class rtmedes_dbEntities
    {
        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="existingConnection">existing database connection</param>
        public rtmedes_dbEntities(System.Data.Common.DbConnection existingConnection)
            : base(existingConnection, false)
        {
            // Passing false to the base means the context never disposes this connection, so the
            // caller must. SetInitializer is a static, per-type setting, so this affects every
            // rtmedes_dbEntities instance in the AppDomain, including those from the
            // configuration-name constructor; repeating it on each construction changes nothing
            // further.
            Database.SetInitializer<rtmedes_dbEntities>(null); // will suppress default db initialization
        }

        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="_connection_string">database connection string</param>
        public rtmedes_dbEntities(string _connection_string)
            : base(_connection_string)
        {
            // The base constructor accepts either a full connection string or the name of one in
            // configuration; without model metadata in it, the exception from OnModelCreating
            // applies.
            Database.SetInitializer<rtmedes_dbEntities>(null); // will suppress default db initialization
        }

        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="existingConnection">existing database connection</param>
        /// <param name="contextOwnsConnection">True if the DbContext owns the existingConnection. This means that the connection will be disposed
        /// when the context is disposed; False indicates that the caller is responsible for disposing the connection</param>
        public rtmedes_dbEntities(System.Data.Common.DbConnection existingConnection, bool contextOwnsConnection)
            : base(existingConnection, contextOwnsConnection)
        {
            // Like the first constructor, it passes the connection object itself; here the caller
            // chooses who disposes it.
            Database.SetInitializer<rtmedes_dbEntities>(null); // will suppress default db initialization
        }

        /// <summary>
        /// mapping of database functions
        /// </summary>
        [System.Data.Entity.DbFunction("rtmedes_dbModel.Store", "ufnChecksumString")]
        public static int ChecksumString(string _iString)
        {
            // The DbFunction attribute lets EF translate a call to this method inside a LINQ to
            // Entities query into a call to the store function ufnChecksumString; running the
            // method itself in .NET always ends here.
            throw new NotSupportedException("Direct calls are not supported.");
        }
    }
}
