// A short tour of the library: a role's default entitlements, a licence XML round trip, the
// connection kind of a company file name, a validation rule and a product path segment.
using System;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Utilities;
using VALNEVIK.Huxley.Core.Configuration;
using VALNEVIK.Huxley.Core.Security;

var payroll = DefaultRoleEntitlements.GetSystemEntitlement(SystemRoleId.Payroll).ToList();
Console.WriteLine($"Payroll role: {payroll.Count} entitlements, first {payroll[0].SystemEntitlement}");

var licence = new ApplicationLicence { MaxConcurrentUsers = 5 };
var copy = ApplicationLicence.FromXml(licence.ToXml());
Console.WriteLine($"Licence XML round trip: {copy.MaxConcurrentUsers} users, {copy.TrialPeriodDays} trial days");

var info = DatabaseInformationHelper.GetDatabaseInformation(@"C:\Files\Clearwater.myox", false);
Console.WriteLine($"C:\\Files\\Clearwater.myox opens as {info.GetType().Name}");

var profile = new ProductProfile(ComplianceRegion.AU, ProductCode.Suite, false);
var rule = new PolicyManager().GetBRVPolicy(profile).GetRuleInfo("FirstName_MaxLength", "EmployeeSelfOnboarding");
Console.WriteLine($"AU Suite first name max length: {rule.Parameters.Single().Value}");

Console.WriteLine($"Product path: {PathFormatter.GetProductPathSegment(profile, new Version(2026, 4, 1, 0))}");
