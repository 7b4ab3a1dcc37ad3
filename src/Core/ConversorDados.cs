/*
 * Converts between raw database values and .NET types by reflection. FromDatabase builds property
 * and scalar values for ProjetoController's readers, with blank input giving null, and ToDatabase
 * prepares parameter values.
 */
using System;

namespace MELREMEX.Obras.BluePrint.Core
{
    public static class ConversorDados
    {
        /// <summary>
        /// Tries these steps in order: unwrap a one-argument generic, call a public Parse(string),
        /// map to an enum, then Convert.ChangeType.
        /// </summary>
        public static object FromDatabase(object value, Type newType)
        {
            // Null, DBNull and whitespace-only strings all give null, even when the target is a
            // value type.
            if (value == null || value == DBNull.Value || value.ToString().Trim() == "")
                return null;

            // Nullable<int> recurses as int.
            if (newType.IsGenericType)
            {
                var t = newType.GetGenericArguments();
                if (t.Length == 1)
                    return FromDatabase(value, t[0]);
            }

            // Non-primitive types such as decimal or DateTime use their own Parse, which follows
            // the current culture.
            if (!newType.IsPrimitive && !value.Equals(""))
            {
                var mi = newType.GetMethod("Parse", new Type[] { typeof(string) });
                if (mi != null)
                    return mi.Invoke(null, new object[] { value.ToString() });
            }


            if (typeof(Enum).IsAssignableFrom(newType))
            {
                try
                {
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(newType));
                    return Enum.ToObject(newType, value);
                }
                catch
                {
                    // A non-numeric value is read as one character, so "A" maps to the enum value
                    // 65.
                    value = (int)Convert.ToChar(value);
                    return Enum.ToObject(newType, value);
                }
            }

            try
            {
                return Convert.ChangeType(value, newType);
            }
            catch
            {
                throw new ApplicationException("Erro ao converter o valor " + value + " para " + newType.FullName + ".");
            }
        }

        /// <summary>
        /// Converts a property value for a database parameter: null becomes DBNull and enums are
        /// stored as their Int32 value. A nullable type converts to its inner type.
        /// </summary>
        public static object ToDatabase(object value, Type newType)
        {
            newType = Nullable.GetUnderlyingType(newType) ?? newType;
            if (value == null)
                return DBNull.Value;
            else if (newType.IsSubclassOf(typeof(Enum)))
                return Convert.ToInt32(value);
            else
                return Convert.ChangeType(value, newType);
        }

    }
}
