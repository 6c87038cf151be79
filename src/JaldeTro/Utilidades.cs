/*
 * Copies every public readable and writable property of T from source to target by reflection,
 * skipping id_registro so the target keeps its own value there.
 */
using System;
using System.Linq;
using System.Reflection;

namespace JaldeTro
{
    public class Utilidades
    {
        public static void CopyValuesModels<T>(T target, T source)
        {
            // Properties come from typeof(T), not the runtime type, so members declared only on a
            // subclass are not copied.
            var propertyInfos = typeof(T).GetProperties().Where(prop => prop.CanRead && prop.CanWrite);

            foreach (var prop in propertyInfos)
            {
                if (!(prop.Name.Equals("id_registro")))
                {
                    var fromValue = prop.GetValue(source, null);
                    prop.SetValue(target, fromValue, null);
                }
            }
        }
    }
}
