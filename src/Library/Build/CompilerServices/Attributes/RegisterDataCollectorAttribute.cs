/*
 * Repeatable, non-inherited class attribute taking a notification trigger string, which only the
 * attribute metadata retains.
 */
using System;

namespace Ace.Library.Build.CompilerServices.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class RegisterDataCollectorAttribute : Attribute
    {
        public RegisterDataCollectorAttribute(string notificationTrigger)
        {
        }
    }
}
