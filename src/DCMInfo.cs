using System.Collections.Concurrent;
using System.Data.Common;
using System.Runtime.CompilerServices;
using BLCommon;
using Log;
using System.Data.SqlClient;
using System.Data.Entity;

namespace BLCommon
{
    /// <summary>
    /// structure for storage of dicom meta data
    /// </summary>
    public struct DCMInfo
    {
        /// <summary>
        /// SOPInstanceUID
        /// </summary>
        public string sop_instance_uid;
        /// <summary>
        /// SOPClass
        /// </summary>
        public string sop_class_uid;
        /// <summary>
        /// modality
        /// </summary>
        public string modality;
        /// <summary>
        /// xml format of dicom tag collection
        /// </summary>
        public string xml_data;
    }
}
