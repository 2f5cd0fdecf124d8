namespace VALNEVIK.Huxley.BusinessLayer.Framework.Factories
{
    /// <summary>
    /// How were the factory types registered with the factory
    /// </summary>
    public enum FactoryTypeRegistrationMethod
    {
        /// <summary>
        /// Each factory type was registered individually in code
        /// </summary>
        Manual = 0,
        /// <summary>
        /// All factories were registered at once in the factory base
        /// </summary>
        Automatic = 1
    }
}
