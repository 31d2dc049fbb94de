/*
 * Repeatable, inherited class attribute that holds the validator names passed to its constructor.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes.Actions
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class ActionValidatorAttribute : Attribute
    {
        public string[] Validators { get; private set; }

        public ActionValidatorAttribute(params string[] validators)
        {
            // Calling it with no arguments stores an empty array.
            Validators = validators;
        }
    }
}
