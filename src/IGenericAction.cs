/*
 * Declares a progress-tracking action that raises property change notifications, exposing the
 * current and maximum progress, status text lines and an in-progress flag, with members to step,
 * bound, start, stop and reset it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace BLCommon
{
    public interface IGenericAction : INotifyPropertyChanged
    {
        /*******************		public interface		 *******************/

        int ProgressState { get; }
        int ProgressMax { get; }
        ObservableCollection<string> StatusInformation { get; set; }

        bool TaskInProgress { get; }

        #region access

        void Step();

        void SetProgressMax(int _i);

        #endregion

        #region control

        void Starting();

        void Stopping();

        void Reset();

        #endregion
    }
}
