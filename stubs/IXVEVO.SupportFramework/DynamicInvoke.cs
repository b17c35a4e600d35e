// Stand-in for the vendor support-framework SDK (IXVEVO.SupportFramework.Common.Utilities.DynamicInvoke):
// late-bound use of a type in an assembly file. With no member name it creates an instance; a
// property is read (no value) or set; a method is called. An object[] value is the argument
// list, any other value is the single argument.
using System;
using System.Reflection;

namespace IXVEVO.SupportFramework.Common.Utilities
{
    public static class DynamicInvoke
    {
        public static object Invoke(string assemblyPath, string typeName, string memberName, object parameters, object instance, bool invokeMember, bool ignoreCase)
        {
            Type type = Assembly.LoadFrom(assemblyPath).GetType(typeName, true, ignoreCase);
            object[] args = parameters == null ? new object[0]
                : parameters.GetType() == typeof(object[]) ? (object[])parameters : new object[] { parameters };

            if (string.IsNullOrEmpty(memberName))
            {
                return Activator.CreateInstance(type, args);
            }

            BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            if (ignoreCase)
            {
                flags |= BindingFlags.IgnoreCase;
            }

            PropertyInfo property = type.GetProperty(memberName, flags);
            if (property != null)
            {
                if (parameters == null)
                {
                    return property.GetValue(instance, null);
                }
                property.SetValue(instance, parameters, null);
                return null;
            }

            return type.InvokeMember(memberName, flags | BindingFlags.InvokeMethod, null, instance, args);
        }
    }
}
