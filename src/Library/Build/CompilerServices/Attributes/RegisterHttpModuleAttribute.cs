/*
 * Repeatable, non-inherited class attribute taking a key string that the constructor discards.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class RegisterHttpModuleAttribute : Attribute
    {
        public RegisterHttpModuleAttribute(string key)
        {
        }
    }
}
