using System;

namespace WELRANIA.Utils.Serialization
{
    /// <summary>
    /// Used to mark a class as serializable. Does not use a more modern data contract style due
    /// to apparent platform compatibility issues and the flexibility of native serialization, etc.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = true)]
    public class WELRANIASerializableAttribute : Attribute
    {
        public WELRANIASerializableAttribute()
        {
        }

        /// <summary>
        /// If you override the class name, the serializer will use this when serializing. This helps
        /// prevent issues with class name changes when obfuscating code or renaming a class, etc.
        /// Can be anything, but class names do work.
        /// </summary>
        public string ClassNameOverride { get; set; }
    }

    /// <summary>
    /// Used to mark a field or a property as a serialized data member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class WELRANIADataMemberAttribute : Attribute
    {
        public WELRANIADataMemberAttribute()
        {

        }
    }

    /// <summary>
    /// Used to mark a field or a property as a serialized data member which should no longer be output by new code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class WELRANIABackwardCompatibilityDataMemberAttribute : Attribute
    {
        public WELRANIABackwardCompatibilityDataMemberAttribute()
        {

        }
    }
}
