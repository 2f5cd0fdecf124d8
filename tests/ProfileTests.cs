/*
 * Checks product profile equality, the profiled type factory that picks an implementation by
 * product code and region, and the MapMember utilities that copy, compare and hash only attributed
 * properties. The factory tests reach the protected members through a test subclass.
 */
using System;
using System.Linq;
using System.Reflection;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.BusinessLayer.Framework.Attributes;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Factories;
using VALNEVIK.Huxley.BusinessLayer.Framework.Utilities;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    public class ProductProfileTests {
        /// <summary>
        /// Adds nothing, so only the runtime type differs from ProductProfile in the equality
        /// check.
        /// </summary>
        class DerivedProfile : ProductProfile { }

        [Fact]
        public void EqualityComparesEveryFieldOfTheExactType() {
            var profile = new ProductProfile(ComplianceRegion.AU, ProductCode.Suite, false);
            // The copy constructor copies values, so changing the copy later leaves the original
            // untouched.
            var copy = new ProductProfile(profile);

            Assert.True(copy == profile);
            Assert.Equal(profile.GetHashCode(), copy.GetHashCode());
            // Differs only in the third constructor argument, which must take part in equality.
            Assert.NotEqual(profile, new ProductProfile(ComplianceRegion.AU, ProductCode.Suite, true));
            // Same region and code, but a derived instance is not equal, since equality requires
            // the exact type.
            Assert.False(profile.Equals((object)new DerivedProfile { ComplianceRegion = ComplianceRegion.AU, ProductCode = ProductCode.Suite }));
            // Comparing with null through the operator gives false rather than throwing.
            Assert.False(profile == null);
            copy.ProductCode = ProductCode.ProLite;
            Assert.Equal(ProductCode.Suite, profile.ProductCode);
        }
    }

    public class ProfiledTypeFactoryTests {
        interface IReport { }
        interface ILedger { }
        class Report : IReport { }
        class SuiteReport : IReport { }
        class EssentialsReport : IReport { }

        /// <summary>
        /// The attribute names the requested type, code and region, which Register(Type) reads
        /// back.
        /// </summary>
        [RegisterProfiledType(typeof(ILedger), ProductCode.Suite, ComplianceRegion.AU)]
        class AuLedger : ILedger { }

        /// <summary>
        /// Exposes the base class's protected registration and lookup members so the tests can call
        /// them.
        /// </summary>
        class Factory : ProfiledTypeFactoryBase {
            public void Register(Type implementation, Type requested, ProductCode code, ComplianceRegion region) { RegisterType(implementation, requested, code, region); }
            public void Register(Type implementation) {
                var attribute = implementation.GetCustomAttribute<RegisterProfiledTypeAttribute>();
                RegisterType(implementation, attribute.FactoryType, attribute.Code, attribute.Region);
            }
            public Type Get(Type requested, ProductCode code, ComplianceRegion region) { return GetType(requested, code, region); }
            public bool Can(Type requested, ProductCode code, ComplianceRegion region) { return CanInstantiateType(requested, code, region); }
            public Tuple<Type, Type>[] Compatible(ProductCode code, ComplianceRegion region) { return GetCompatibleTypes(code, region).ToArray(); }
        }

        [Fact]
        public void RegisteredTypesAreFoundForTheirProfile() {
            var factory = new Factory();
            factory.Register(typeof(Report), typeof(IReport), ProductCode.Default, ComplianceRegion.Default);
            factory.Register(typeof(AuLedger));

            // Report was registered with Default code and region, which match ProLite in NZ.
            Assert.Equal(typeof(Report), factory.Get(typeof(IReport), ProductCode.ProLite, ComplianceRegion.NZ));
            Assert.Equal(typeof(AuLedger), factory.Get(typeof(ILedger), ProductCode.Suite, ComplianceRegion.AU));
            // AuLedger is registered only for AU, so NZ finds nothing for ILedger.
            Assert.False(factory.Can(typeof(ILedger), ProductCode.Suite, ComplianceRegion.NZ));
            // A null requested type yields null rather than an exception.
            Assert.Null(factory.Get(null, ProductCode.Suite, ComplianceRegion.AU));
        }

        [Fact]
        public void AConcreteTypeFallsBackToItsInterfaces() {
            var factory = new Factory();
            factory.Register(typeof(Report), typeof(IReport), ProductCode.Default, ComplianceRegion.Default);

            // SuiteReport has no registration of its own, so the lookup falls back to the IReport
            // registration and returns Report.
            Assert.Equal(typeof(Report), factory.Get(typeof(SuiteReport), ProductCode.Suite, ComplianceRegion.AU));
        }

        [Fact]
        public void ALaterRegistrationMatchingADefaultOneReplacesIt() {
            var factory = new Factory();
            factory.Register(typeof(Report), typeof(IReport), ProductCode.Default, ComplianceRegion.Default);
            // This AU Suite registration replaces the default one for IReport, so even an
            // Essentials NZ lookup now gets SuiteReport.
            factory.Register(typeof(SuiteReport), typeof(IReport), ProductCode.Suite, ComplianceRegion.AU);

            Assert.Equal(typeof(SuiteReport), factory.Get(typeof(IReport), ProductCode.Essentials, ComplianceRegion.NZ));
        }

        [Fact]
        public void CompatibleTypesServeEveryCodeUpToTheirOwn() {
            var factory = new Factory();
            factory.Register(typeof(EssentialsReport), typeof(IReport), ProductCode.Essentials, ComplianceRegion.AU);
            factory.Register(typeof(AuLedger));

            // A type serves codes up to its own: the Suite ledger covers ProLite, the Essentials
            // report does not.
            var forProLite = factory.Compatible(ProductCode.ProLite, ComplianceRegion.AU);

            Assert.Equal(Tuple.Create(typeof(ILedger), typeof(AuLedger)), Assert.Single(forProLite));
            // Default code matches both AU registrations.
            Assert.Equal(2, factory.Compatible(ProductCode.Default, ComplianceRegion.AU).Length);
            // Both registrations are AU-only, so NZ gets none.
            Assert.Empty(factory.Compatible(ProductCode.Essentials, ComplianceRegion.NZ));
        }
    }

    public class MapMemberAttributeUtilitiesTests {
        class Employee {
            [MapMember] public string Name { get; set; }
            [MapMember] public int? Age { get; set; }
            /// <summary>
            /// Lacks MapMember, so it is neither copied nor part of equality or hash.
            /// </summary>
            public string Note { get; set; }
        }

        [Fact]
        public void OnlyMappedPropertiesAreCopiedComparedAndHashed() {
            var source = new Employee { Name = "Ada", Age = null, Note = "source" };
            var copy = new Employee { Age = 40, Note = "copy" };

            // Copies Name and the null Age onto copy, overwriting its 40, but leaves Note alone.
            MapMemberAttributeUtilities.CloneAttributedProperties(source, copy);

            Assert.Equal("Ada", copy.Name);
            Assert.Null(copy.Age);
            Assert.Equal("copy", copy.Note);
            Assert.True(MapMemberAttributeUtilities.EquateAttributedProperties(source, copy));
            Assert.Equal(MapMemberAttributeUtilities.HashAttributedProperties(source), MapMemberAttributeUtilities.HashAttributedProperties(copy));
            copy.Age = 41;
            Assert.False(MapMemberAttributeUtilities.EquateAttributedProperties(source, copy));
            Assert.NotEqual(MapMemberAttributeUtilities.HashAttributedProperties(source), MapMemberAttributeUtilities.HashAttributedProperties(copy));
            // A null second argument compares unequal instead of throwing.
            Assert.False(MapMemberAttributeUtilities.EquateAttributedProperties(source, null));
        }

        [Fact]
        public void NullAndSelfAreRefused() {
            var employee = new Employee();

            Assert.Equal(ExceptionCodes.ArgumentNull, Assert.Throws<HuxleyApplicationException>(() => MapMemberAttributeUtilities.CloneAttributedProperties(employee, null)).Code);
            // Cloning an object onto itself is refused with InvalidOperation.
            Assert.Equal(ExceptionCodes.InvalidOperation, Assert.Throws<HuxleyApplicationException>(() => MapMemberAttributeUtilities.CloneAttributedProperties(employee, employee)).Code);
            // Hashing null throws with ArgumentNull, unlike equating with null.
            Assert.Equal(ExceptionCodes.ArgumentNull, Assert.Throws<HuxleyApplicationException>(() => MapMemberAttributeUtilities.HashAttributedProperties(null)).Code);
        }
    }
}
