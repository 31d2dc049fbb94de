/*
 * Repeatable, non-inherited class attribute with a required file name, stored read-only, and an
 * optional settable Name.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class ExportModelAttribute : Attribute
    {
        public string Name { get; set; }

        public string FileName { get; private set; }

        public ExportModelAttribute(string fileName)
        {
            FileName = fileName;
        }
    }
}
