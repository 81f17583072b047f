/*
 * Attribute carrying a Type, set only by its constructor; otherwise null.
 */
using System;
using System.ServiceModel;

namespace ServiceCore
{
    public class TypeAttribute : Attribute
    {
        public TypeAttribute() { }
        public TypeAttribute(Type type) { Type = type; }
        public Type Type { get; private set; }
    }
}
