using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ServiceCore.Extensions.Reflection;

namespace BriveTor
{
    /// <summary>
    /// Информация о сборке
    /// </summary>
    public static class AssemblyInfo
    {
        private static string _description;
        private static string _header;
        private static string _title;
        private static string _version;

        /// <summary>
        /// Описание приложения
        /// </summary>
        public static string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Заголовок приложения
        /// </summary>
        public static string Header
        {
            get { return _header; }
        }

        /// <summary>
        /// Название приложения
        /// </summary>
        public static string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// Версия приложения
        /// </summary>
        public static string Version
        {
            get { return _version; }
        }

        private static string GetAssemblyAttributeValue<T>(Assembly asm, Func<T, string> func, string @default = null) where T : Attribute
        {
            T attribute = asm.GetAttribute<T>(true);
            if (attribute != null)
                return func(attribute);
            return @default;
        }

        static AssemblyInfo()
        {
            Assembly asm = Assembly.GetEntryAssembly();
            AssemblyName asmName = asm.GetName();

            _description = GetAssemblyAttributeValue<AssemblyDescriptionAttribute>(asm, e => e.Description);
            _header = GetAssemblyAttributeValue<AssemblyHeaderAttribute>(asm, e => e.Header);
            _title = GetAssemblyAttributeValue<AssemblyTitleAttribute>(asm, e => e.Title);
            if (asmName.Version.Revision > 0)
                _version = asmName.Version.ToString(4);
            else
                _version = asmName.Version.ToString(3);
        }
    }
}
