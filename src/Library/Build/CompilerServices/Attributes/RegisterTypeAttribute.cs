/*
 * Single-use, non-inherited class attribute taking a type name, which is kept only in the
 * attribute metadata.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class RegisterTypeAttribute : Attribute
    {
        public RegisterTypeAttribute(string typeName)
        {
        }
    }
}
