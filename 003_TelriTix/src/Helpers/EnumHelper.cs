/*
 * Reads enum metadata by reflection: it lists an enum's integer values, gets a member's
 * Description attribute text, and pairs each member name with its integer value. Each method takes
 * the enum type from the caller and keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace TelriTix.Helpers
{
    public class EnumHelper
    {

        /// <summary>
        /// 取得枚举所有的值
        /// </summary>
        /// <returns>枚举所有值的整数列表</returns>
        public static List<int> GetAllValues(Type enumType)
        {
            List<int> Result = new List<int>();
            // Each boxed value is unboxed straight to int, so this works only for int-based enums;
            // other underlying types throw InvalidCastException.
            foreach (int i in Enum.GetValues(enumType)) Result.Add(i);
            return Result;
        }

        public static string GetDescription(Type enumType, object field)
        {
            if (field != null)
            {
                // The member is found by its ToString name, so a value with no single named
                // member, such as a flags combination "A, B", finds no field and yields an empty
                // string.
                string fieldStr = field.ToString();
                System.Reflection.FieldInfo fieldInfo = enumType.GetField(fieldStr);

                if (fieldInfo != null)
                {
                    object[] attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

                    DescriptionAttribute enumDescript = attrs.FirstOrDefault() as DescriptionAttribute;

                    return enumDescript != null ? enumDescript.Description : fieldStr;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 枚举转集合
        /// </summary>
        /// <returns></returns>
        public static List<KeyValuePair<string,int>> EnumToList<T>()
        {
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            foreach (object enumValue in Enum.GetValues(typeof(T)))
            {
                list.Add(new KeyValuePair<string, int>
                (
                      enumValue.ToString(),
                      Convert.ToInt32(enumValue)
                ));
            }
            return list;
        }
    }

}
