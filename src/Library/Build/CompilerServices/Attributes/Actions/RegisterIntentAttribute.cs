/*
 * Repeatable, non-inherited class attribute taking an intent name, which is not stored, plus an
 * optional Condition object.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes.Actions
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class RegisterIntentAttribute : Attribute
    {
        public object Condition { get; set; }

        public RegisterIntentAttribute(string intentName)
        {
        }
    }
}
