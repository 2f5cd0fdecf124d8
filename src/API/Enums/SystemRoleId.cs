namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The built-in roles that have default entitlements.
    /// </summary>
    public enum SystemRoleId
    {
        Administrator = 1,
        AccountantBookkeeper,
        Banking,
        Cards,
        Field,
        InventoryManagement,
        Payroll,
        Purchases,
        Sales,
        TimeBilling
    }
}
