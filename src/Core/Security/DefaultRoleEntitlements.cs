/*
 * Builds two static lookup tables the first time the type is used. The first maps each system role
 * to its default entitlements, and the second pairs every SystemEntitlementId member with a
 * readable name. Each Add…Role method passes one role's grants through AddRoleEntitlement. That
 * method checks the role, creates the role's list on first use, and appends each grant unless the
 * list already holds an equal Entitlement. GetSystemEntitlement and GetAllEntitlements only read
 * that shared dictionary, so the static constructor must create it before any Add…Role call. The
 * metadata array is filled afterwards and does not depend on the role table.
 */
using VALNEVIK.Huxley.API.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.Core.Security
{
    /// <summary>
    /// Holds only static state and static members, so an instance carries nothing of its own. Each
    /// role's grants live in a List in the order they were added. That makes the order of calls
    /// inside each Add…Role method the order in which GetSystemEntitlement and GetAllEntitlements
    /// return them. All the grant calls in this class pass false for the read-only flag. Every
    /// default entitlement is therefore stored as not read-only, which is also what the parameter's
    /// default value would give.
    /// </summary>
    public class DefaultRoleEntitlements
    {
        /// <summary>
        /// Role-to-entitlement mapping.
        /// </summary>
        private static readonly Dictionary<SystemRoleId, List<Entitlement>> RoleEntitlementMap;

        /// <summary>
        /// Set of entitlements that contains entitlement name and "id"-based identifier
        /// </summary>
        public static readonly EntitlementMetadata[] EntitlementMetadata;

        /// <summary>
        /// Adds entitlement set for 'Field' role
        /// </summary>
        #region Role Entitlement Management
        internal static void AddFieldRole()
        {
            // Grants the Field role ten entitlements, the smallest set in the table. Field is the
            // only one of the ten roles here without AllowApplicationLogon, BasicNavigation or
            // CollapseAndExpandCategories. A user whose only role is Field therefore gets none of
            // those three from GetAllEntitlements. Most other role lists run alphabetically, but
            // this one does not, and its order is still the order callers see.
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowCreateCustomer, false);
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowCreateInvoice, false);
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowCreateTransactionBill, false);
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowCopyTransaction, false);
            // AllowCreateTimesheet is granted by all ten roles. GetAllEntitlements does not merge
            // roles, so this grant repeats once per role passed in. For example, Field plus Cards
            // yields 10 + 24 = 34 items, and AllowCreateTimesheet, the only grant those two share,
            // appears twice.
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowUpdateJobStatus, false);
            // AllowUseMobileApp is granted only to Field, Sales, AccountantBookkeeper and
            // Administrator. The Banking, Purchases, Cards and other role lists leave it out.
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowUseMobileApp, false);
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowReceivePayments, false);
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowReceiveMoney, false);
            AddRoleEntitlement(SystemRoleId.Field, SystemEntitlementId.AllowEditPreferencesLinkedAccounts, false);
        }

        /// <summary>
        /// Adds entitlement set for 'InventoryManagement' role
        /// </summary>
        internal static void AddInventoryManagementRole()
        {
            // Grants the InventoryManagement role 31 entitlements. Besides the stock and
            // build-item grants, it includes the base grants that every role except Field
            // receives. Since each call creates its own list entry, the position of a call here
            // decides where that grant sits in the sequence callers get back.
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowAccessSupplierList, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowAdjustInventory, false);
            // AllowApplicationLogon, BasicNavigation and CollapseAndExpandCategories appear in
            // every role method here except AddFieldRole. A new role list copied from any of these
            // nine carries all three.
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowBuildItems, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowCreateTransactionBill, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowDeleteBuildItems, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditBuildItems, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditStandardCost, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditStockLevels, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEditStockLocations, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowEnterInventoryCounts, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowExportItems, false);
            // AllowModifyMoneyTransaction is granted by every role except Field. This is true even
            // for roles whose other grants have little to do with money, such as Cards and
            // TimeBilling.
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowSetItemPrices, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowUseStockTake, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.AllowVoidTransaction, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.InventoryManagement, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Adds entitlement set for 'Payroll' role
        /// </summary>
        internal static void AddPayrollRole()
        {
            // Grants the Payroll role 43 entitlements. Several of them, such as
            // AllowLodgePayrollEvents, AllowManageSuperFunds and AllowSetupPayroll, appear
            // elsewhere only under AccountantBookkeeper and Administrator. Each call adds one
            // Entitlement to the Payroll list in the order written.
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowAccessRecurringTransaction, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowAccessReports, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowAttachDocuments, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowCreatePayRun, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowDeleteEmployee, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesPayments, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesPayroll, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesPayrollSuper, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesProjects, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesSuperExport, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowImportEmployees, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowImportPayCategories, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowImportTimesheets, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowLodgePayrollEvents, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowManageBankFiles, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowManagePayments, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowManageSuperFunds, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowPayEmployees, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowPayrollCategories, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowSetupPayroll, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowViewEmployees, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowViewPayments, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowViewPayslips, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.AllowVoidTransaction, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.Payroll, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Adds entitlement set for 'Sales' role
        /// </summary>
        internal static void AddSalesRole()
        {
            // Grants the Sales role 41 entitlements, the same count as Purchases, though the two
            // lists differ in content. Sales is one of only four roles given AllowUseMobileApp and
            // AllowUpdateJobStatus; the other three are Field, AccountantBookkeeper and
            // Administrator.
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowAccessRecurringTransaction, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowAccessReports, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowAttachDocuments, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowChangeContactRecordCard, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowChangePriceList, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowChangeTransactionDate, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowCreateCustomer, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowCreateInvoice, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowDeleteSale, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditMemo, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowEditTaxCode, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowManagePriceLevels, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowModifyCustomerPayments, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowPrintCheques, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowReceivePayments, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowRecurringTransactions, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowRefundCustomer, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowStatementPrinting, false);
            // AllowUpdateJobStatus is held by Field, Sales, AccountantBookkeeper and Administrator
            // only. TimeBilling, despite AllowManageJobs, does not get it from this table.
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowUpdateJobStatus, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowUseMobileApp, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowUseTaxInclusive, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.AllowVoidTransaction, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.Sales, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Adds entitlement set for 'Accountant/Bookeeper' role
        /// </summary>
        internal static void AddAccountantBookkeeperRole()
        {
            // Grants the AccountantBookkeeper role 138 entitlements. The list matches the
            // Administrator list entry for entry, in the same order, except that it leaves out
            // AllowWriteOffInvoices and BypassLockPeriod. A grant added to one of these two lists
            // is not copied to the other; each needs its own call.
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessAccountList, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessAuditTrail, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessBudgets, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessCommandCentre, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessCustomerList, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessGeneralLedger, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessICList, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessRecurringTransaction, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessReports, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessSupplierList, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAccessTimeBilling, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAdjustInventory, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowAttachDocuments, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowBankDeposit, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowBankFeedConnection, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowBankImportMappings, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowBlockRecordList, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowBuildItems, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowChangeContactRecordCard, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowChangeCustomerCreditLimit, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowChangePaymentMethods, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowChangePriceList, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowChangeSupplierRecordCard, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowChangeTransactionDate, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCloseFinancialYear, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowClosePurchaseOrder, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowConnectBusiness, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCopyTransaction, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreateCustomer, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreateInvoice, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreatePayRun, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreateTransactionBill, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreateTransactionJournal, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowCreateUsers, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDataConnectContactMerge, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDataConnectLogon, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDataConnectPadlock, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDeleteBankAccountFeedSetting, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDeleteBuildItems, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDeleteEmployee, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDeletePurchase, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDeleteSale, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDeleteTimesheet, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDeleteUsers, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditBuildItems, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditCustomerCreditTerms, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditGeneralJournal, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditMemo, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesGeneral, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesLinkedAccounts, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesPayments, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesPayroll, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesPayrollSuper, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesProjects, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesSuperExport, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesSuperLodgements, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesTaxCodeSettlement, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditStandardCost, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditStockLevels, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditStockLocations, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditTaxCode, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditTransaction, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEditUsers, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowEnterInventoryCounts, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowExportItems, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowImportBills, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowImportEmployees, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowImportPayCategories, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowImportTimesheets, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowLodgePayrollEvents, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowMakeDetailedEntry, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowMakeMultiToMultiEntry, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowManageBankFiles, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowManageContactMerge, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowManageJobs, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowManagePayments, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowManagePriceLevels, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowManageSuperFunds, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowManageSupplierPayments, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowModifyBankFeeds, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowModifyCustomerPayments, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowPayEmployees, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowPayrollCategories, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowPrintCheques, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowPrintPurchaseOrders, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowReceiveItems, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowReceiveMoney, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowReceivePayments, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowReconcileAccounts, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowRecordJournalEntry, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowRecurringTransactions, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowRefundCustomer, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowRepairBusiness, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowReverseTransaction, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowSecurityAudit, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowSetItemPrices, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowSetupPayroll, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowSpendMoney, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowStatementPrinting, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowTimeBilling, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowTransferMoney, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowUpdateJobStatus, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowUseMobileApp, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowUseRecentImports, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowUseStockTake, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowUseTaxInclusive, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowViewBills, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowViewEmployees, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowViewPayments, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowViewPayslips, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowViewStatements, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowViewSystemLog, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowVoidTransaction, false);
            // AllowWebLogon is granted only here and in the Administrator list; no other role
            // method adds it.
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowWebLogon, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowWithdrawFunds, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.AllowWriteCheques, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.ChangeLockPeriod, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.ChangeSecuritySettings, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.CloseAccountingPeriod, false);
            AddRoleEntitlement(SystemRoleId.AccountantBookkeeper, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Adds entitlement set for 'Administrator' role
        /// </summary>
        internal static void AddAdministratorRole()
        {
            // Grants the Administrator role 140 entitlements, the largest set in the table. It is
            // the AccountantBookkeeper list plus AllowWriteOffInvoices and BypassLockPeriod.
            // Building this list costs the most duplicate-check comparisons in AddRoleEntitlement,
            // because each new call scans every grant already added for the role.
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessAccountList, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessAuditTrail, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessBudgets, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessCommandCentre, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessCustomerList, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessGeneralLedger, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessICList, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessRecurringTransaction, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessReports, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessSupplierList, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAccessTimeBilling, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAdjustInventory, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowAttachDocuments, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowBankDeposit, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowBankFeedConnection, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowBankImportMappings, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowBlockRecordList, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowBuildItems, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowChangeContactRecordCard, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowChangeCustomerCreditLimit, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowChangePaymentMethods, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowChangePriceList, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowChangeSupplierRecordCard, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowChangeTransactionDate, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCloseFinancialYear, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowClosePurchaseOrder, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowConnectBusiness, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCopyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreateCustomer, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreateInvoice, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreatePayRun, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreateTransactionBill, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreateTransactionJournal, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowCreateUsers, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDataConnectContactMerge, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDataConnectLogon, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDataConnectPadlock, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDeleteBankAccountFeedSetting, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDeleteBuildItems, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDeleteEmployee, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDeletePurchase, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDeleteSale, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDeleteTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDeleteUsers, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditBuildItems, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditCustomerCreditTerms, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditGeneralJournal, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditMemo, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesGeneral, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesLinkedAccounts, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesPayments, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesPayroll, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesPayrollSuper, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesProjects, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesSuperExport, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesSuperLodgements, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesTaxCodeSettlement, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditStandardCost, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditStockLevels, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditStockLocations, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditTaxCode, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditTransaction, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEditUsers, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowEnterInventoryCounts, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowExportItems, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowImportBills, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowImportEmployees, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowImportPayCategories, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowImportTimesheets, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowLodgePayrollEvents, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowMakeDetailedEntry, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowMakeMultiToMultiEntry, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowManageBankFiles, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowManageContactMerge, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowManageJobs, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowManagePayments, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowManagePriceLevels, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowManageSuperFunds, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowManageSupplierPayments, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowModifyBankFeeds, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowModifyCustomerPayments, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowPayEmployees, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowPayrollCategories, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowPrintCheques, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowPrintPurchaseOrders, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowReceiveItems, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowReceiveMoney, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowReceivePayments, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowReconcileAccounts, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowRecordJournalEntry, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowRecurringTransactions, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowRefundCustomer, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowRepairBusiness, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowReverseTransaction, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowSecurityAudit, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowSetItemPrices, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowSetupPayroll, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowSpendMoney, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowStatementPrinting, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowTimeBilling, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowTransferMoney, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowUpdateJobStatus, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowUseMobileApp, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowUseRecentImports, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowUseStockTake, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowUseTaxInclusive, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowViewBills, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowViewEmployees, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowViewPayments, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowViewPayslips, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowViewStatements, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowViewSystemLog, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowVoidTransaction, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowWebLogon, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowWithdrawFunds, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowWriteCheques, false);
            // AllowWriteOffInvoices is granted by this role alone. No other role method adds it.
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.AllowWriteOffInvoices, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.BasicNavigation, false);
            // BypassLockPeriod is also unique to Administrator. ChangeLockPeriod, on the next
            // line, is shared with AccountantBookkeeper.
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.BypassLockPeriod, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.ChangeLockPeriod, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.ChangeSecuritySettings, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.CloseAccountingPeriod, false);
            AddRoleEntitlement(SystemRoleId.Administrator, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Adds entitlement set for 'Banking' role
        /// </summary>
        internal static void AddBankingRole()
        {
            // Grants the Banking role 48 entitlements, the most of any role apart from
            // AccountantBookkeeper and Administrator. It is one of four roles given
            // AllowModifyBankFeeds; the others are Purchases, AccountantBookkeeper and
            // Administrator.
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowAccessRecurringTransaction, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowAccessReports, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowAttachDocuments, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowBankDeposit, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowBankFeedConnection, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowBankImportMappings, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowChangeContactRecordCard, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowChangePaymentMethods, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowCreateCustomer, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowCreateTransactionBill, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowDeleteBankAccountFeedSetting, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditMemo, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPreferencesLinkedAccounts, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPreferencesPayments, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPreferencesTaxCodeSettlement, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowMakeMultiToMultiEntry, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowManageBankFiles, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowManagePayments, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowModifyBankFeeds, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowPrintCheques, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowReceiveMoney, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowReconcileAccounts, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowRecurringTransactions, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowReverseTransaction, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowViewPayments, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowViewStatements, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowVoidTransaction, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowWithdrawFunds, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.AllowWriteCheques, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.Banking, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Adds entitlement set for 'Cards' role
        /// </summary>
        internal static void AddCardsRole()
        {
            // Grants the Cards role 24 entitlements, the second smallest set after Field. Apart
            // from the base grants it is mostly contact, preference, report and view entitlements.
            // It has AllowModifyMoneyTransaction but not AllowSpendMoney or AllowReceiveMoney.
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowAccessRecurringTransaction, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowAccessReports, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditMemo, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditPreferencesPayments, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowUseDashboard, false);
            // AllowViewStatements is granted to Banking, Cards, Purchases, AccountantBookkeeper
            // and Administrator. Sales has AllowStatementPrinting instead and does not get this
            // one.
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowViewStatements, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.Cards, SystemEntitlementId.CollapseAndExpandCategories, false);
        }
        #endregion

        /// <summary>
        /// Adds Role-to-Entitlement mapping
        /// </summary>
        /// <param name="role">User role</param>
        /// <param name="entitlement">User entitlement</param>
        /// <param name="isReadonly">Indicates entitlement is readonly or not</param>
        internal static void AddRoleEntitlement(SystemRoleId role, SystemEntitlementId entitlement, bool isReadonly = false)
        {
            // Only the role is validated; the entitlement value is stored as given, with no check
            // that it is a named SystemEntitlementId member. Enum.IsDefined returns false for any
            // value that has no named member, for example an integer cast to SystemRoleId that
            // matches nothing. Such a call throws before the dictionary is touched, so no empty
            // list is left behind.
            if (!Enum.IsDefined(typeof(SystemRoleId), role))
            {
                // If this is thrown from an Add…Role method while the static constructor runs,
                // callers see it as a TypeInitializationException. The type then stays unusable
                // for the rest of the application domain, so both static tables become
                // unreachable.
                throw new ArgumentOutOfRangeException("role", "Invalid SystemRoleId.");
            }

            // Creates the role's list the first time that role is seen, and reuses it on later
            // calls for the same role. The dictionary must already be assigned when this runs,
            // which is why the static constructor creates it before calling any Add…Role method.
            if (!RoleEntitlementMap.ContainsKey(role))
            {
                // Each role gets its own new list. Roles therefore never share a list, and a grant
                // added to one role cannot appear under another, even when two roles receive the
                // same entitlement.
                RoleEntitlementMap[role] = new List<Entitlement>();
            }

            // A new Entitlement object is created on every call, even for a pair seen before, so
            // object identity alone would never match an earlier entry. List.Contains compares
            // through EqualityComparer<Entitlement>.Default. Whether a repeated pair is skipped
            // therefore depends entirely on how Entitlement defines Equals.
            var entl = new Entitlement { SystemEntitlement = entitlement, IsReadOnly = isReadonly };
            // The list is taken out of the dictionary by reference. Adding to it below updates the
            // stored list directly, so nothing has to be written back to the dictionary.
            var list = RoleEntitlementMap[role];

            // Prevents duplicate entries when the same pair is added twice; Entitlement compares
            // by id and read-only flag, so the second one is not added.
            if (!list.Contains(entl))
            {
                // Appends at the end, which keeps the call order. Contains scans the whole list on
                // each call, so building a role with n distinct grants costs n(n-1)/2 comparisons.
                // For the 140 Administrator grants that is 140 × 139 / 2 = 9,730 comparisons, paid
                // once during static initialisation.
                list.Add(entl);
            }
        }

        /// <summary>
        /// Returns list of system entitlements for the given Role
        /// </summary>
        /// <param name="role">User role</param>
        /// <returns>List of system entitlements for the given role</returns>
        public static IEnumerable<Entitlement> GetSystemEntitlement(SystemRoleId role)
        {
            // Looks the role up with a single TryGetValue instead of ContainsKey followed by the
            // indexer. Unlike AddRoleEntitlement, this method does not validate the role. A value
            // with no named member simply takes the empty branch.
            if (RoleEntitlementMap.TryGetValue(role, out List<Entitlement> entitlement))
            {
                // Returns the stored List itself, typed as IEnumerable, not a copy. Grants added
                // later through AddRoleEntitlement for this role show up in a sequence a caller
                // still holds, in the order they were added. For Cards this yields 24
                // entitlements, starting with AllowAccessRecurringTransaction and ending with
                // CollapseAndExpandCategories.
                return entitlement;
            }
            else
            {
                // A role with no entry gives an empty sequence instead of null or an exception, so
                // callers can enumerate the result without a check. Enumerable.Empty returns a
                // cached instance, so this branch allocates nothing.
                return Enumerable.Empty<Entitlement>();
            }
        }

        /// <summary>
        /// Returns Entitlements for all given systemRoleIds
        /// </summary>
        /// <param name="systemRoleIds">Specify roles</param>
        /// <returns>List of entitlements for specified roles</returns>
        public static IEnumerable<Entitlement> GetAllEntitlements(IEnumerable<SystemRoleId> systemRoleIds)
        {
            // The query is lazy and runs each time the result is enumerated. Roles missing from
            // the map are skipped. An entitlement granted by several of the given roles appears
            // once per role, because nothing here removes duplicates. A null systemRoleIds
            // argument throws ArgumentNullException from Where.
            // An empty input gives an empty sequence.
            return systemRoleIds.Where(role => RoleEntitlementMap.ContainsKey(role))
                                .SelectMany(role => RoleEntitlementMap[role],
                                            (role, entitlement) => entitlement);
        }

        /// <summary>
        /// Adds entitlement set for 'Purchases' role
        /// </summary>
        internal static void AddPurchasesRole()
        {
            // Grants the Purchases role 41 entitlements. Along with the base grants it has the
            // bill, purchase order, supplier payment, spend and transfer entitlements. It shares
            // AllowModifyBankFeeds with Banking, AccountantBookkeeper and Administrator.
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowAccessRecurringTransaction, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowAccessReports, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowAttachDocuments, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowChangeContactRecordCard, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowClosePurchaseOrder, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowCopyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowCreateTransactionBill, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowDeletePurchase, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditPreferencesLinkedAccounts, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditPreferencesReporting, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditPreferencesSales, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowEditTaxCode, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowImportBills, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowManagePayments, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowManageSupplierPayments, false);
            // AllowModifyBankFeeds is held by Purchases, Banking, AccountantBookkeeper and
            // Administrator only. Removing it here leaves the other three unaffected, since each
            // role has its own list.
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowModifyBankFeeds, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowPrintPurchaseOrders, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowReceiveItems, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowRecurringTransactions, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowSaveReports, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowSpendMoney, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowTransferMoney, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowViewBills, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowViewStatements, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.AllowVoidTransaction, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.Purchases, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Adds entitlement set for 'TimeBilling' role
        /// </summary>
        internal static void AddTimeBillingRole()
        {
            // Grants the TimeBilling role 25 entitlements. It is one of three roles with
            // AllowTimeBilling, AllowAccessCustomerList and AllowManageJobs; the others are
            // AccountantBookkeeper and Administrator.
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowAccessCustomerList, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowAccessICList, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowApplicationLogon, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowAttachDocuments, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowCreateContact, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowCreateCustomer, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowCreateTimesheet, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowDeleteTimesheet, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowDisplayModeButtons, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowEditContact, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowEditNotes, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowEditPersonalPreferences, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowEditPreferencesDisplay, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowEditPreferencesProjects, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowEditPreferencesUserInterface, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowEditProfile, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowManageJobs, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowModifyMoneyTransaction, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowRunReports, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowSaveReports, false);
            // AllowTimeBilling appears only here and in the AccountantBookkeeper and Administrator
            // lists.
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowTimeBilling, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowUseDashboard, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.AllowViewTransactions, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.BasicNavigation, false);
            AddRoleEntitlement(SystemRoleId.TimeBilling, SystemEntitlementId.CollapseAndExpandCategories, false);
        }

        /// <summary>
        /// Runs once, before the first access to any static member, and builds both static tables.
        /// Every other member relies on it having finished. Its work falls into two independent
        /// stages: first the role dictionary, then the metadata array.
        /// </summary>
        static DefaultRoleEntitlements()
        {
            // Assigned before the Add…Role calls, because each of them goes through
            // AddRoleEntitlement, which reads and writes this dictionary.
            RoleEntitlementMap = new Dictionary<SystemRoleId, List<Entitlement>>();

            // Add new entitlements to default roles here
            AddAdministratorRole();
            // The Add…Role calls can run in any order. Each one writes only its own role's list,
            // and nothing in this class enumerates the dictionary, so moving a call does not
            // change any role's grants. A new default role needs both a new Add…Role method and a
            // call in this sequence. Without the call, GetSystemEntitlement returns an empty
            // sequence for that role.
            AddBankingRole();
            AddCardsRole();
            AddInventoryManagementRole();
            AddPayrollRole();
            AddSalesRole();
            AddPurchasesRole();
            AddTimeBillingRole();
            AddFieldRole();
            // AccountantBookkeeper is built last, but its list does not depend on the
            // Administrator list built first. The two roles hold separate lists even where their
            // grants coincide.
            AddAccountantBookkeeperRole();

            // Sized for slot 0 plus up to 249 enum members. Slots after the last member stay null,
            // so code that walks the whole array has to expect nulls. If SystemEntitlementId had
            // more than 249 names, the store in the loop would throw IndexOutOfRangeException
            // inside this constructor, and the type would fail to initialise.
            EntitlementMetadata = new EntitlementMetadata[250];

            // Slot 0 is filled by hand with the label "None" and the value NotSet, which is why
            // the loop starts writing at index 1.
            EntitlementMetadata[0] = new EntitlementMetadata("None", SystemEntitlementId.NotSet);

            // GetNames and GetValues both return the members sorted by their underlying value.
            // Position k in one therefore matches position k in the other, and the loop relies on
            // that to pair each name with its value.
            var source = typeof(SystemEntitlementId);
            // An Array of boxed enum values, read below through GetValue rather than a typed
            // indexer.
            var values = System.Enum.GetValues(source);

            // Matches one word that is followed by a capital letter, so a space can be placed
            // after it. The first branch takes a run of capitals that stops just before a
            // capital-then-lowercase pair, which keeps an acronym together. The second branch
            // takes a capital followed by lowercase letters. Because of the trailing lookahead,
            // the last word of a name is never matched and gets no trailing space. The Compiled
            // option costs only once, since the constructor runs once.
            var regex = new Regex("(([A-Z]{1,}(?=[A-Z][a-z])|[A-Z][a-z]+)(?=[A-Z]))", RegexOptions.Compiled);

            // i is the output slot and runs one ahead of the source position, because slot 0 is
            // already taken. The matching name and value sit at index i - 1.
            var i = 1;
            // Walks every name in sorted value order and writes one metadata entry per name.
            foreach (var enumName in System.Enum.GetNames(source))
            {
                // $0 is the whole match, so each matched word gets a single space after it. Take
                // AllowAccessICList: "Allow" and "Access" match the second branch because a
                // capital follows each. At "ICL" the first branch backs off to "IC" because "Li"
                // follows. "List" ends the string and is left alone, giving "Allow Access IC
                // List". BasicNavigation becomes "Basic Navigation". A word followed by a digit
                // gets no space.
                var name = regex.Replace(enumName, "$0 ");
                // Pairs the name with the value at the same sorted position. On the first pass i
                // is 1, so values[0] is read. The cast unboxes the object returned by GetValue.
                var sysEntId = (SystemEntitlementId)values.GetValue(i - 1);
                // Writes slot i, so the first enum member lands in slot 1, the second in slot 2,
                // and so on. Each entry holds the spaced label and the enum member it came from.
                EntitlementMetadata[i] = new EntitlementMetadata(name, sysEntId);
                // Advanced only after the store, which keeps name position i - 1 and slot i in
                // step on the next pass.
                i++;
            }
        }
    }
}
