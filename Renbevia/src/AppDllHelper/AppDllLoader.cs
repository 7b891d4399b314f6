using System;
using System.IO;
using System.Reflection;

namespace AppDllHelper
{
    /// <summary>
    /// Binds the static delegate fields of an importer to the functions of a library in the App folder,
    /// by function name (the part that LoadLibrary + GetProcAddress play on Windows). The libraries here
    /// are managed assemblies whose public static methods carry the native function names.
    /// </summary>
    internal static class AppDllLoader
    {
        public static void Bind(Type importer, string library)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App", library);
            Type[] types = Assembly.LoadFrom(path).GetExportedTypes();
            foreach (FieldInfo field in importer.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (!typeof(Delegate).IsAssignableFrom(field.FieldType))
                    continue;
                MethodInfo method = null;
                foreach (Type type in types)
                {
                    method = method ?? type.GetMethod(field.Name, BindingFlags.Public | BindingFlags.Static);
                }
                if (method == null)
                    throw new EntryPointNotFoundException(library + ": " + field.Name);
                field.SetValue(null, Delegate.CreateDelegate(field.FieldType, method));
            }
        }

        public static void Unbind(Type importer)
        {
            foreach (FieldInfo field in importer.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                    field.SetValue(null, null);
            }
        }
    }
}
