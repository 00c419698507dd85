/*
 * Resolves a type name by scanning every type of every assembly loaded in the current domain, and
 * returns the first match or null.
 */
using System;

namespace WELRANIA.Utils.Serialization
{
    public class WELRANIAGenericTypeResolver : IRDNTTypeResolver
    {
        bool allowSimpleName;

        public Type Resolve(string typeName)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var assembly in assemblies)
            {
                foreach (var type in assembly.GetTypes())
                {
                    // Because && binds tighter than ||, FullName always matches, and Name matches
                    // only when allowSimpleName is set.
                    if (allowSimpleName && type.Name == typeName || type.FullName == typeName) 
                    {
                            return type;
                    }
                }
            }
            return null;
        }

        public WELRANIAGenericTypeResolver(bool allowSimpleName = true)
        {
            this.allowSimpleName = allowSimpleName;
        }
    }
}
