/*
 * Looks up the attribute of a requested type on an enum member: the member's field is found by the
 * value's name, and null comes back when the member has no such attribute.
 */
using System;
using System.Diagnostics;
using ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid;

namespace ALROREX.Infrastructure.Module.Utilities {
    public class AttributeHelper {
        public static Attribute GetCustomAttribute(Enum enumValue, Type attributeType) {
            Debug.Assert(attributeType != null);
            // A combined flags value or an undefined number has no field of that name, so GetField
            // gives null and the lookup throws.
            return Attribute.GetCustomAttribute(enumValue.GetType().GetField(enumValue.ToString()), attributeType);
        }

        public static StatisticCreatorAttribute GetStatisticCreator(Enum enumValue) {
            return GetCustomAttribute<StatisticCreatorAttribute>(enumValue);
        }

        public static T GetCustomAttribute<T>(Enum enumValue) where T : Attribute {
            return (T) GetCustomAttribute(enumValue, typeof (T));
        }
    }
}
