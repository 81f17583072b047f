/*
 * Decides once per process which holiday, if any, the current date falls in, and serves theme
 * images for it. The static constructor checks each Holidays field's HolidayAttribute against the
 * date at type initialisation and keeps the first match, or None. The image properties load their
 * bitmaps on first read and cache them. SupportHeaderSource picks a holiday-specific header for
 * four of the holidays and the default header otherwise.
 */
using System;
using System.Reflection;
using System.Windows.Media.Imaging;

namespace Themes.Blue
{
    public static class HolidaysHelper
    {
        /// <summary>
        /// Fixed when the type initialises, so a process that runs past a holiday boundary keeps
        /// the old value.
        /// </summary>
        private readonly static Holidays holiday;
        private static BitmapSource _catchyImageSource;
        private static BitmapSource _supportHeaderSource;

        static HolidaysHelper()
        {
            holiday=Holidays.None;

            var date=DateTime.Now;
            var attributeType=typeof(HolidayAttribute);
            var fields=typeof(Holidays).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField);
            // Only the first HolidayAttribute on a field is consulted, since the attribute
            // disallows multiples. The loop stops at the first match, so overlapping ranges are
            // decided by the field order reflection returns.
            foreach (var f in fields) {
                var atts = f.GetCustomAttributes(attributeType,false);
                if (atts.Length > 0) {
                    if ((atts[0] as HolidayAttribute).CheckDate(date)) {
                        holiday=(Holidays)f.GetValue(null);
                        return;
                    }
                }
            }
        }

        public static BitmapSource CatchyImageSource {
            get {
                if (_catchyImageSource == null) {
                    _catchyImageSource = GetImageSource("Themes/Images/catchy.png");
                }
                return _catchyImageSource;
            }
        }

        public static BitmapSource SupportHeaderSource {
            get {
                if (_supportHeaderSource == null) {
                    // NewYear, AprilFoolDay, RussiaDay and None all fall to the default header,
                    // which is then cached like the others.
                    switch (holiday) {
                        case Holidays.RedArmyDay:
                            _supportHeaderSource = GetImageSource("Themes/Images/Holidays/RedArmyDay.png");
                            break;
                        case Holidays.WomenDay:
                            _supportHeaderSource = GetImageSource("Themes/Images/Holidays/WomenDay.png");
                            break;
                        case Holidays.LaborDay:
                            _supportHeaderSource = GetImageSource("Themes/Images/Holidays/LaborDay.png");
                            break;
                        case Holidays.VictoryDay:
                            _supportHeaderSource = GetImageSource("Themes/Images/Holidays/VictoryDay.png");
                            break;
                        default:
                            _supportHeaderSource = GetImageSource("Themes/Images/supportHeader.png");
                            break;
                    }
                }
                return _supportHeaderSource;
            }
        }

        /// <summary>
        /// Creates a BitmapImage from a pack URI for a resource in the assembly named Default, with
        /// the given path appended after "component/".
        /// </summary>
        private static BitmapSource GetImageSource(string path)
        {
            var image=new BitmapImage();
            image.BeginInit();
            image.UriSource=new Uri("pack://application:,,,/Default;component/" + path);
            image.EndInit();
            return image;
        }
    }

    /// <summary>
    /// Holiday periods given as day.month attributes, which the HolidaysHelper type initialiser
    /// checks.
    /// </summary>
    public enum Holidays
    {
        /// <summary>
        /// Carries no attribute, so it is never matched and serves as the fallback.
        /// </summary>
        None,
        /// <summary>
        /// Uses two ranges because a single range cannot run across the year end.
        /// </summary>
        [Holiday("25.12-31.12", "01.01-14.01")]
        NewYear,
        [Holiday("20.02-28.02")]
        RedArmyDay,
        [Holiday("05.03-13.03")]
        WomenDay,
        [Holiday("01.04")]
        AprilFoolDay,
        [Holiday("30.04-06.05")]
        LaborDay,
        [Holiday("07.05-15.05")]
        VictoryDay,
        [Holiday("11.06-18.06")]
        RussiaDay,

    }
}
