/*
 * Repeatable, inherited class attribute pairing a property name with a value. The constructor
 * stores neither.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes.Actions
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class DefaultPropertyAttribute : Attribute
    {
        public DefaultPropertyAttribute(string propertyName, object value)
        {
        }
    }
}
