// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Linq;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Utils
{
    /// <summary>
    /// Finds a type by the name a layout saved; a name written by another version of an
    /// assembly is found by its full name among the loaded assemblies.
    /// </summary>
    public static class RFTypeResolver
    {
        public static Type GetType(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;

            var type = Type.GetType(typeName, false);
            if (type != null)
                return type;

            var fullName = typeName.Split(',')[0].Trim();
            return AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(fullName, false))
                .FirstOrDefault(t => t != null);
        }
    }
}
