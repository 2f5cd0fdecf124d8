using System;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Attributes {
    /// <summary>
    /// Attribute used to force mapped objects to be copied (e.g.  caching objects)
    /// </summary>
    public class MapMemberAttribute : Attribute {
        public Type Type {
            get; private set;
        }
        public string Name {
            get; private set;
        }

        public MapMemberAttribute()
            : this(null, null) {
        }

        public MapMemberAttribute(Type type)
            : this(type, null) {
        }

        public MapMemberAttribute(string name)
            : this(null, name) {
        }

        public MapMemberAttribute(Type type, string name) {
            Type = type;
            Name = name;
        }
    }
}
