/*
 * Contract for a progress-reporting task that raises property-change notifications and exposes a
 * counter, its maximum, status messages and a busy flag.
 */
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;

namespace BLCommon
{
    public interface IAction : INotifyPropertyChanged
    {
        int ProgressState { get; set; }
        int ProgressMax { get; set; }
        ObservableCollection<string> StatusInformation { get; set; }
        bool TaskInProgress { get; set; }
        void Step();
        void IncreaseMaxBy(int _i);
    }
}
