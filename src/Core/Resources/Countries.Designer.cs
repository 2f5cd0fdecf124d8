namespace VALNEVIK.Huxley.Core.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class over the Countries resource, keyed by code with the name as
    ///   the value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Countries {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VALNEVIK.Huxley.Core.Resources.Countries", typeof(Countries).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
