/*
 * Repeatable, inherited class attribute naming one property; the constructor keeps no copy of the
 * name.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes.Actions
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class RequiredPropertyAttribute : Attribute
    {
        public RequiredPropertyAttribute(string propertyName)
        {
        }
    }
}
