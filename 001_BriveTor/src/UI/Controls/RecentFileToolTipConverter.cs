/*
 * One-way converter that gives a recent-file item's tooltip, showing its last write time as
 * 'dd.MM.yyyy HH:mm'.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BriveTor.UI.Controls
{
    public class RecentFileToolTipConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is RecentFileItem)
            {
                RecentFileItem item = value as RecentFileItem;
                // DateTime.MinValue marks an unknown time. Returning null leaves the item without
                // a tooltip, as it does for any value that is not a RecentFileItem.
                if (item.LastWriteTime == DateTime.MinValue)
                    return null;

                return string.Format("Время последнего изменения: {0}",
                    item.LastWriteTime.ToString("dd.MM.yyyy HH:mm"));
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
