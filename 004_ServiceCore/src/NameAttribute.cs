/*
 * Attribute carrying an optional name for any code element, with at most one applied per target.
 */
namespace ServiceCore
{
    using System;
    using System.Linq;


    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class NameAttribute : Attribute
    {
        public string Name { get; private set; }

        /// <summary>
        /// Leaves Name null.
        /// </summary>
        public NameAttribute()
        {
        }
        public NameAttribute(string name)
        {
            this.Name = name;
        }
    }
}
