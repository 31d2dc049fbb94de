/*
 * Attribute for assemblies, modules, classes or fields with two optional named string settings,
 * both null unless set.
 */
using System;

namespace Ace.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Module, AllowMultiple = false, Inherited = true)]
    public class MinifyConstantAttribute : Attribute
    {
        public string Prefix { get; set; }

        public string Group { get; set; }
    }
}
