/*
 * Abstract base for GF objects that carries a serialized Tag and Guid and an unserialized GFRoot.
 * Its protected accessors walk the chain Root, ServiceHost, PlatformService and then IOHost or
 * ResourceLoader. Each step uses null-conditional access, so any missing link yields null instead
 * of throwing.
 */
using System;
using WELRANIA.GF.InternalServices;
using WELRANIA.Utils.Serialization;
using Newtonsoft.Json;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF
{
    [WELRANIASerializable]
    public abstract class GFObject : IGFObject
    {
        /// <summary>
        /// Object defined value to associate with GFObject
        /// </summary>
        [WELRANIADataMember]
        public object Tag { get; set; }

        [WELRANIADataMember]
        public Guid Guid { get; set; }

        public GFRoot Root { get; set; }

        public GFObject(GFRoot root)
        {
           
            // The protected parameterless constructor skips this step, so Guid stays Guid.Empty
            // unless it is assigned later.
            this.Guid = Guid.NewGuid();
            Root = root;
        }

        protected IGFServiceHost ServiceHost
        {
            get
            {
                return Root?.ServiceHost;
            }
        }

        protected IGFPlatformService PlatformService
        {
            get
            {
                return ServiceHost?.PlatformService;
            }
        }

        protected IGFIOHost IOHost
        {
            get
            {
                return PlatformService?.IOHost;
            }
        }

        protected IGFResourceLoader ResourceLoader
        {
            get
            {
                return PlatformService?.ResourceLoader;
            }
        }

        protected GFObject()
        {

        }

        public override string ToString()
        {
            // For Tag "ok" this gives "ok<Full.Type.Name>[guid]", and a null Tag prints the
            // literal text "null".
            return string.Format("{0}<{1}>[{2}]", Tag == null ? "null" : Tag, GetType().FullName, Guid);
        }
    }
}
