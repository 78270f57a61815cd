/*
 * Base class that raises INotifyPropertyChanged notifications; derived classes call
 * OnPropertyChanged after changing a property so bound listeners refresh.
 */
using System.ComponentModel;

namespace App
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional invoke does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
