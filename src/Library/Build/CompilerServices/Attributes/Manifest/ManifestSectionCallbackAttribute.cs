/*
 * Method attribute, at most one per method and not inherited, taking a manifest section name it
 * never stores.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes.Manifest
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    public class ManifestSectionCallbackAttribute : Attribute
    {
        public ManifestSectionCallbackAttribute(string manifestSection)
        {
        }
    }
}
