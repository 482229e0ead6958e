/*
 * Tags classes as balance data providers and uses reflection to find every tagged class in the
 * assemblies loaded into the current app domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MyBalance.Common
{
    [AttributeUsageAttribute(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class BalanceDataProviderAttribute : Attribute
    {
        static public IEnumerable<Type> FindAll()
        {
            // The query is lazy, so the assemblies are scanned again on each enumeration; since
            // Inherited is false, a subclass matches only if it is tagged itself.
            return from assembly in AppDomain.CurrentDomain.GetAssemblies()
                   from type in assembly.GetTypes()
                   where Attribute.IsDefined(type, typeof(BalanceDataProviderAttribute))
                   select type;
        }
    }
}
