/*
 * Argument-free marker for properties or fields, once per member; Inherited stays at its default
 * of true.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class RequiredAttribute : Attribute
    {
        public RequiredAttribute()
        {
        }
    }
}
