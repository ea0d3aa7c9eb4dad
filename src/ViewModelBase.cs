/*
 * Raises PropertyChanged for view models only when a setter stores a different value, as judged by
 * the type's default equality comparer. Notifications raised on other threads are queued to the
 * dispatcher of the thread that created the instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;

namespace Norritix.Mobile.Wpf.Mvvm
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bound to whichever thread constructs the instance.
        /// </summary>
        private readonly Dispatcher dispatcher = Dispatcher.CurrentDispatcher;

        protected void SetProperty<T>(ref T currentValue, T newValue, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(currentValue, newValue))
            {
                currentValue = newValue;
                // A local copy means a handler removed on another thread cannot make the invoked
                // delegate null.
                var changed = PropertyChanged;
                if (changed != null)
                {
                    var args = new PropertyChangedEventArgs(propertyName);
                    if (Thread.CurrentThread == dispatcher.Thread)
                    {
                        changed(this, args);
                    }
                    else
                    {
                        // The setter does not wait here, so the field already holds the new value
                        // before the handlers run.
                        dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => changed(this, args)));
                    }
                }
            }
        }
    }
}
