/*
 * xUnit tests that pin down how the Ace build attributes behave under reflection: which repeat on
 * one target, which pass from BaseSample to Subclass, and what arguments they record. Read builds
 * attribute instances with inheritance switched on, so its counts include base-class attributes.
 * Arguments reads only the metadata written directly on a member and returns the constructor
 * arguments without creating the attribute. BaseSample puts two of each repeatable attribute on
 * one class. Subclass and OwnMinify derive from it so the tests can compare what passes down.
 */
using System;
using System.Linq;
using System.Reflection;
using Ace.CompilerServices.Attributes;
using Ace.Library.Build.CompilerServices.Attributes;
using Ace.Library.Build.CompilerServices.Attributes.Actions;
using Ace.Library.Build.CompilerServices.Attributes.Manifest;
using Xunit;

[assembly: IgnoreMinify("assembly", "tests")]

namespace Ace.Tests
{
    /// <summary>
    /// Every repeatable attribute appears twice here so the tests can count two. DefaultProperty
    /// gets an int once and a Type once.
    /// </summary>
    [IgnoreMinify("key", "reason")]
    [MinifyConstant(Prefix = "p", Group = "g")]
    [ActionValidator("a", "b")]
    [DefaultProperty("Size", 3)]
    [DefaultProperty("Kind", typeof(string))]
    [RequiredProperty("Name")]
    [RequiredProperty("Size")]
    [RegisterActionBroker("Broker", "Run")]
    [RegisterActionBroker("Broker", "Stop")]
    [RegisterActionService("Service", "Run")]
    [RegisterActionService("Service", "Stop")]
    [RegisterIntent("Open", Condition = 1)]
    [RegisterIntent("Close", Condition = "closed")]
    [ExportModel("a.json", Name = "A")]
    [ExportModel("b.json")]
    [RegisterDataCollector("Saved")]
    [RegisterDataCollector("Deleted")]
    [RegisterHttpModule("one")]
    [RegisterHttpModule("two")]
    [RegisterType("Ace.Tests.BaseSample")]
    public class BaseSample
    {
        /// <summary>
        /// The field-level IgnoreMinify is checked separately from the class-level one in the first
        /// test.
        /// </summary>
        [Expression("a + b")]
        [IgnoreMinify("field", "kept")]
        public int Total;

        /// <summary>
        /// SkipExport appears once with no file names and once with two, and both instances are
        /// expected back.
        /// </summary>
        [Required]
        [SkipExport]
        [SkipExport("a.json", "b.json")]
        public string Name { get; set; }

        [ManifestSectionBuilder("services")]
        public void Build()
        {
        }

        [ManifestSectionCallback("services")]
        public void Callback()
        {
        }

        [RegisterLibraryInitialiser]
        public virtual void Initialise()
        {
        }

        [RegisterLibraryPostRegistrationInitialiser]
        public virtual void PostRegistration()
        {
        }
    }

    /// <summary>
    /// This validator has no names. The tests expect it beside BaseSample's validator, giving two
    /// on Subclass.
    /// </summary>
    [ActionValidator]
    public class Subclass : BaseSample
    {
        public override void Initialise()
        {
        }

        public override void PostRegistration()
        {
        }
    }

    /// <summary>
    /// Only Prefix is set, so Group stays null. The test expects one instance, which shows the base
    /// class's MinifyConstant is not added beside it.
    /// </summary>
    [MinifyConstant(Prefix = "own")]
    public class OwnMinify : BaseSample
    {
    }

    public class AttributeTests
    {
        /// <summary>
        /// inherit is true, so a count on Subclass includes attributes that AttributeUsage lets
        /// pass down from BaseSample. An empty result means none were written on the target and
        /// none were inherited.
        /// </summary>
        private static T[] Read<T>(ICustomAttributeProvider target)
        {
            return target.GetCustomAttributes(typeof(T), true).Cast<T>().ToArray();
        }

        /// <summary>
        /// Returns one array of constructor argument values for each T written on the member
        /// itself. Named arguments such as Prefix or Name are left out. Assert.Contains compares
        /// these arrays element by element, so { "Size", 3 } matches the boxed int 3.
        /// </summary>
        private static object[][] Arguments<T>(MemberInfo member)
        {
            return member.GetCustomAttributesData().Where(d => d.AttributeType == typeof(T))
                .Select(d => d.ConstructorArguments.Select(a => a.Value).ToArray()).ToArray();
        }

        /// <summary>
        /// Subclass declares neither minify attribute. Finding exactly one of each proves they are
        /// inherited but not duplicated, and Prefix and Group arrive unchanged as "p" and "g".
        /// </summary>
        [Fact]
        public void MinifierMarksApplyOnceAndAreInherited()
        {
            Assert.Single(Read<IgnoreMinifyAttribute>(typeof(Subclass)));
            var inherited = Assert.Single(Read<MinifyConstantAttribute>(typeof(Subclass)));
            Assert.Equal(("p", "g"), (inherited.Prefix, inherited.Group));
            var own = Assert.Single(Read<MinifyConstantAttribute>(typeof(OwnMinify)));
            Assert.Equal(("own", null), (own.Prefix, own.Group));
            Assert.Contains(new object[] { "key", "reason" }, Arguments<IgnoreMinifyAttribute>(typeof(BaseSample)));
            Assert.Contains(new object[] { "field", "kept" }, Arguments<IgnoreMinifyAttribute>(typeof(BaseSample).GetField("Total")));
            // Single throws if the assembly carries none or more than one IgnoreMinify. The test
            // assembly declares exactly one.
            var assembly = typeof(BaseSample).Assembly.GetCustomAttributesData().Single(d => d.AttributeType == typeof(IgnoreMinifyAttribute));
            Assert.Equal("assembly", assembly.ConstructorArguments[0].Value);
        }

        [Fact]
        public void ActionValidatorsOfTheBaseClassApplyBesideTheSubclassOwn()
        {
            var validators = Read<ActionValidatorAttribute>(typeof(Subclass));
            Assert.Equal(2, validators.Length);
            Assert.Contains(validators, v => v.Validators.SequenceEqual(new[] { "a", "b" }));
            // The parameterless validator yields an empty Validators array rather than null.
            Assert.Contains(validators, v => v.Validators.Length == 0);
        }

        [Fact]
        public void ActionPropertiesAreRepeatedAndInherited()
        {
            // Subclass declares none of these, so both counts of 2 come from BaseSample alone.
            Assert.Equal(2, Read<DefaultPropertyAttribute>(typeof(Subclass)).Length);
            Assert.Equal(2, Read<RequiredPropertyAttribute>(typeof(Subclass)).Length);
            Assert.Contains(new object[] { "Size", 3 }, Arguments<DefaultPropertyAttribute>(typeof(BaseSample)));
            Assert.Contains(new object[] { "Kind", typeof(string) }, Arguments<DefaultPropertyAttribute>(typeof(BaseSample)));
            Assert.Contains(new object[] { "Name" }, Arguments<RequiredPropertyAttribute>(typeof(BaseSample)));
        }

        [Fact]
        public void ActionRegistrationsRepeatButAreNotInherited()
        {
            Assert.Contains(new object[] { "Broker", "Stop" }, Arguments<RegisterActionBrokerAttribute>(typeof(BaseSample)));
            Assert.Contains(new object[] { "Service", "Run" }, Arguments<RegisterActionServiceAttribute>(typeof(BaseSample)));
            // Condition keeps the type it was given: the int 1 and the string "closed" both come
            // back as objects.
            var conditions = Read<RegisterIntentAttribute>(typeof(BaseSample)).Select(i => i.Condition).ToArray();
            Assert.Equal(2, conditions.Length);
            Assert.Contains(1, conditions);
            Assert.Contains("closed", conditions);
            // BaseSample has two of each, yet Subclass gets none even though Read asks for
            // inherited attributes.
            Assert.Empty(Read<RegisterActionBrokerAttribute>(typeof(Subclass)));
            Assert.Empty(Read<RegisterActionServiceAttribute>(typeof(Subclass)));
            Assert.Empty(Read<RegisterIntentAttribute>(typeof(Subclass)));
        }

        [Fact]
        public void ModelExportNamesFilesAndSkipsMembers()
        {
            var exports = Read<ExportModelAttribute>(typeof(BaseSample));
            Assert.Contains(exports, e => e.FileName == "a.json" && e.Name == "A");
            // An ExportModel without a Name named argument leaves Name null.
            Assert.Contains(exports, e => e.FileName == "b.json" && e.Name == null);
            var name = typeof(BaseSample).GetProperty("Name");
            var skips = Read<SkipExportAttribute>(name);
            Assert.Equal(2, skips.Length);
            // The parameterless SkipExport gives an empty FileNames array, not null.
            Assert.Contains(skips, s => s.FileNames.Length == 0);
            Assert.Contains(skips, s => s.FileNames.SequenceEqual(new[] { "a.json", "b.json" }));
            Assert.Single(Read<RequiredAttribute>(name));
        }

        [Fact]
        public void ExpressionIsReadFromMetadata()
        {
            // The expression is read as metadata, so only its constructor text is compared.
            Assert.Contains(new object[] { "a + b" }, Arguments<ExpressionAttribute>(typeof(BaseSample).GetField("Total")));
        }

        [Fact]
        public void ManifestSectionsAreReadFromMetadata()
        {
            Assert.Contains(new object[] { "services" }, Arguments<ManifestSectionBuilderAttribute>(typeof(BaseSample).GetMethod("Build")));
            Assert.Contains(new object[] { "services" }, Arguments<ManifestSectionCallbackAttribute>(typeof(BaseSample).GetMethod("Callback")));
        }

        [Fact]
        public void LibraryRegistrationsStayOnTheirOwnClassAndMethod()
        {
            // Data collectors, HTTP modules and the registered type repeat on BaseSample but none
            // reach Subclass.
            Assert.Equal(2, Read<RegisterDataCollectorAttribute>(typeof(BaseSample)).Length);
            Assert.Equal(2, Read<RegisterHttpModuleAttribute>(typeof(BaseSample)).Length);
            Assert.Contains(new object[] { "Ace.Tests.BaseSample" }, Arguments<RegisterTypeAttribute>(typeof(BaseSample)));
            Assert.Empty(Read<RegisterDataCollectorAttribute>(typeof(Subclass)));
            Assert.Empty(Read<RegisterTypeAttribute>(typeof(Subclass)));
            Assert.Single(Read<RegisterLibraryInitialiserAttribute>(typeof(BaseSample).GetMethod("Initialise")));
            // Read walks the override chain with inherit true, so an empty result shows these
            // method attributes do not follow overrides into Subclass.
            Assert.Empty(Read<RegisterLibraryInitialiserAttribute>(typeof(Subclass).GetMethod("Initialise")));
            Assert.Single(Read<RegisterLibraryPostRegistrationInitialiserAttribute>(typeof(BaseSample).GetMethod("PostRegistration")));
            Assert.Empty(Read<RegisterLibraryPostRegistrationInitialiserAttribute>(typeof(Subclass).GetMethod("PostRegistration")));
        }
    }
}
