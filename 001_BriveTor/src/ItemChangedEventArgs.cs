using System.ComponentModel;

namespace BriveTor
{
    /// <summary>
    /// Делегат для события
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public delegate void ItemChangedEventHandler<T>(object sender, ItemChangedEventArgs<T> e) where T :INotifyPropertyChanged;    
}
