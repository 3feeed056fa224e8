using System.Threading;

namespace BLCommon
{
    /// <summary>
    /// class used for generating unique ids in a thread safe manner.
    /// </summary>
    public class GeneratorID : IGeneratorID
    {
        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="_base_id">base id</param>
        public GeneratorID(long _base_id)
        {
            BaseID = _base_id;
        }

        /// <summary>
        /// Obtains next value in thread safe manner
        /// </summary>
        /// <returns>new value</returns>
        public long Generate()
        {
            // SpinLock is a mutable struct; the field must never be readonly or copied, or the
            // lock would act on a copy.
            var locked= false;
            long new_value;
            try
            {
                // Entering inside try ensures Exit runs only if the lock was really taken.
                mSpinLock.Enter(ref locked);

                // Example: base 10 returns 11, and the next call returns 12. There is no overflow
                // check.
                new_value = BaseID + 1;
                BaseID = new_value;
            }
            finally
            {
                if (locked)
                    mSpinLock.Exit();
            }

            return new_value;
        }

        /// <summary>
        /// This is the Base that supplies the base of the next unique number
        /// </summary>
        long BaseID { get; set; }
        private SpinLock mSpinLock = new SpinLock();
    }
}
