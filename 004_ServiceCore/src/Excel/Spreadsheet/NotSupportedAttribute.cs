/*
 * Declares a parameterless marker attribute allowed once on a property or field.
 */
using System;

namespace ServiceCore.Excel.Spreadsheet
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class NotSupportedAttribute : Attribute
    {
        public NotSupportedAttribute()
        { 
        }
    }
}
