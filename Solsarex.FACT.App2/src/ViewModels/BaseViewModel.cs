/*
 * A standalone INotifyPropertyChanged base with IsBusy and Title properties. Unlike BaseVM's
 * setters, its SetProperty helper raises a change notification only when the value actually
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Solsarex.FACT.App2.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        bool isBusy = false;

        string title = string.Empty;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        /// <summary>
        /// Compares with the type's default equality comparer. If the values are equal it returns
        /// false and neither runs onChanged nor raises the event; otherwise it stores the value,
        /// runs onChanged, raises PropertyChanged and returns true. For example, setting Title from
        /// "A" to "A" returns false.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName]string propertyName = "",
            Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
            {
                return false;
            }

            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The handler list is copied to a local first, so an unsubscription between the null
            // check and the call cannot cause a null invocation.
            var changed = PropertyChanged;
            changed?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
