/*
 * Argument-free marker for methods, allowed once per method and not inherited by overrides.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    public class RegisterLibraryInitialiserAttribute : Attribute
    {
        public RegisterLibraryInitialiserAttribute()
        {
        }
    }
}
