/*
 * Prints the Ace attributes found on this assembly, its manifest module, the classes Order and
 * RushOrder, and their public instance members. Main picks each target and hands it to Print
 * together with that target's own attribute metadata. Print writes each attribute twice. First it
 * writes the live instance with its property values, and this includes attributes passed down from
 * base classes. Then it writes the raw constructor and named arguments recorded on the target
 * itself. Comparing the Order and RushOrder output shows which attributes a derived class
 * receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ace.CompilerServices.Attributes;
using Ace.Library.Build.CompilerServices.Attributes;
using Ace.Library.Build.CompilerServices.Attributes.Actions;
using Ace.Library.Build.CompilerServices.Attributes.Manifest;

[assembly: MinifyConstant(Prefix = "app")]
[module: IgnoreMinify("module", "generated code")]

namespace Ace.Example
{
    /// <summary>
    /// Order carries one of each class-level Ace attribute, so its output lists every kind.
    /// Condition is given a bool here, while the tests give it an int and a string.
    /// </summary>
    [IgnoreMinify("order", "serialised by name")]
    [MinifyConstant(Prefix = "ord", Group = "models")]
    [ActionValidator("NotEmpty")]
    [DefaultProperty("Quantity", 1)]
    [RequiredProperty("Customer")]
    [RegisterActionBroker("Ace.Example.OrderBroker", "Submit")]
    [RegisterActionService("Ace.Example.OrderService", "Submit")]
    [RegisterIntent("order.open", Condition = true)]
    [ExportModel("order.json", Name = "Order")]
    [RegisterDataCollector("OrderSaved")]
    [RegisterHttpModule("orders")]
    [RegisterType("Ace.Example.Order")]
    public class Order
    {
        [Expression("Quantity * Price")]
        public decimal Total;

        [Required]
        [SkipExport("summary.json")]
        public string Customer { get; set; }

        [ManifestSectionBuilder("orders")]
        public void BuildSection()
        {
        }

        [ManifestSectionCallback("orders")]
        public void OnSection()
        {
        }

        [RegisterLibraryInitialiser]
        public virtual void Initialise()
        {
        }

        [RegisterLibraryPostRegistrationInitialiser]
        public virtual void AfterRegistration()
        {
        }
    }

    /// <summary>
    /// RushOrder adds its own validator and overrides both registration methods without repeating
    /// their attributes. Its output therefore shows only what arrives through inherit: true.
    /// </summary>
    [ActionValidator("InStock")]
    public class RushOrder : Order
    {
        public override void Initialise()
        {
        }

        public override void AfterRegistration()
        {
        }
    }

    /// <summary>
    /// Reads the attributes back the way a build tool does and prints them.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var assembly = typeof(Program).Assembly;
            Print("assembly " + assembly.GetName().Name, assembly, assembly.GetCustomAttributesData());
            Print("module " + assembly.ManifestModule.Name, assembly.ManifestModule, assembly.ManifestModule.GetCustomAttributesData());
            foreach (var type in new[] { typeof(Order), typeof(RushOrder) })
            {
                Print("class " + type.Name, type, type.GetCustomAttributesData());
                // DeclaredOnly limits RushOrder to its two overrides. Dropping constructors and
                // special-name methods, such as Customer's get_ and set_ accessors, makes each
                // property appear once.
                var members = type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(m => m.MemberType != MemberTypes.Constructor && !(m is MethodInfo method && method.IsSpecialName));
                foreach (var member in members)
                {
                    Print("  " + member.MemberType.ToString().ToLower() + " " + member.Name, member, member.GetCustomAttributesData());
                }
            }
        }

        /// <summary>
        /// The instance pass asks for inherited attributes, but GetCustomAttributesData returns
        /// only what is written on the target. An attribute that appears in the first pass but has
        /// no metadata line came from a base class.
        /// </summary>
        private static void Print(string heading, ICustomAttributeProvider target, IList<CustomAttributeData> metadata)
        {
            Console.WriteLine(heading);
            foreach (var attribute in target.GetCustomAttributes(true).Where(a => a.GetType().Namespace.StartsWith("Ace.")))
            {
                // TypeId comes from the Attribute base class and is skipped. An attribute with no
                // other public property would end in a space, which TrimEnd removes.
                var values = attribute.GetType().GetProperties().Where(p => p.Name != "TypeId")
                    .Select(p => p.Name + " = " + Format(p.GetValue(attribute)));
                Console.WriteLine(("    " + attribute.GetType().Name + " " + string.Join(", ", values)).TrimEnd());
            }
            foreach (var data in metadata.Where(d => d.AttributeType.Namespace.StartsWith("Ace.")))
            {
                Console.WriteLine("    metadata " + data);
            }
        }

        private static string Format(object value)
        {
            // An array property, such as a list of validator names, prints as [a, b]. A null value
            // prints as the word null.
            return value is Array array ? "[" + string.Join(", ", array.Cast<object>()) + "]" : value?.ToString() ?? "null";
        }
    }
}
