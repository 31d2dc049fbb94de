/*
 * Repeatable attribute for properties or fields that lists file names; Inherited stays at its
 * default.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class SkipExportAttribute : Attribute
    {
        public string[] FileNames { get; private set; }

        public SkipExportAttribute(params string[] fileNames)
        {
            // An empty argument list stores an empty array, not null.
            FileNames = fileNames;
        }
    }
}
