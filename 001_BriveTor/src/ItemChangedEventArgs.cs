using System;
using System.ComponentModel;

namespace BriveTor
{
    /// <summary>
    /// Делегат для события
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public delegate void ItemChangedEventHandler<T>(object sender, ItemChangedEventArgs<T> e) where T :INotifyPropertyChanged;    

    /// <summary>
    /// Аргументы события изменения элемента
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ItemChangedEventArgs<T> : EventArgs where T : INotifyPropertyChanged
    {
        /// <summary>
        /// Измененный элемент
        /// </summary>
        public T Item { get; private set; }

        public ItemChangedEventArgs(T item)
        {
            Item = item;
        }
    }
}
