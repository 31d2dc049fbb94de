/*
 * Single-use field attribute taking an expression string that the empty constructor does not keep.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class ExpressionAttribute : Attribute
    {
        public ExpressionAttribute(String expression)
        {
        }
    }
}
