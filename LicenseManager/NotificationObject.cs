namespace Ixdalin.Integration.IxdalinST.Controls
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    /// <summary>
    /// Base of the view models: tells the view which property changed.
    /// </summary>
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the property the expression names, e.g. () => this.BaseLicenseList.
        /// </summary>
        protected void RaisePropertyChange<T>(Expression<Func<T>> property)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
            }
        }
    }
}
