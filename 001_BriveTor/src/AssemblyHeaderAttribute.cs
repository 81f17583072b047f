using System;

namespace BriveTor
{
    /// <summary>
    /// Заголовок приложения, который AssemblyInfo читает из запускаемой сборки
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class AssemblyHeaderAttribute : Attribute
    {
        /// <summary>
        /// Заголовок приложения
        /// </summary>
        public string Header { get; private set; }

        public AssemblyHeaderAttribute(string header)
        {
            Header = header;
        }
    }
}
