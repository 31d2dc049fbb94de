/*
 * Repeatable class attribute, not inherited by subclasses, whose two name arguments the empty
 * constructor never stores.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes.Actions
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class RegisterActionServiceAttribute : Attribute
    {
        public RegisterActionServiceAttribute(string typeName, string actionName)
        {
        }
    }
}
