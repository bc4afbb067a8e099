/*
 * Base for bindable objects: a subclass calls OnPropertyChanged, usually without an argument so
 * the calling property's name is filled in, and any PropertyChanged subscribers are notified.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solsarex.Comun2.VO
{
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
