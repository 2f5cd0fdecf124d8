namespace VALNEVIK.Huxley.Core.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class over the StatesOfAustralia resource, keyed by code with the name as
    ///   the value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StatesOfAustralia {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VALNEVIK.Huxley.Core.Resources.StatesOfAustralia", typeof(StatesOfAustralia).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
