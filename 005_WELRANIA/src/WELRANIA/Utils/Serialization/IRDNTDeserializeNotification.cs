namespace WELRANIA.Utils.Serialization
{
    /// <summary>
    /// Classes implemented this interface will be called OnInstanceCreated after deserialization with overwrite disabled.
    /// WELRANIABinary classes has a default behavior to provide a convenient mechanism like this.
    /// Objects must be deserialized with pool index specified to use this mechanism.
    /// </summary>
    public interface IRDNTDeserializeNotification
    {
        /// <summary>
        /// OnInstanceCreated and OnDeserializationFinished receive the same pool index and state
        /// object. Only the second should be taken as coming after reading is complete.
        /// </summary>
        void OnInstanceCreated(int poolIndex, object stateObject);

        void OnDeserializationFinished(int poolIndex, object stateObject);
    }
}
