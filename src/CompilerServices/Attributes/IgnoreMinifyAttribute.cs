/*
 * Marks an assembly, module, class or field; the constructor stores neither argument, so both
 * exist only as metadata.
 */
using System;

namespace Ace.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Module, AllowMultiple = false, Inherited = true)]
    public class IgnoreMinifyAttribute : Attribute
    {
        public IgnoreMinifyAttribute(string valueObjectKey, string reason)
        {
        }
    }
}
