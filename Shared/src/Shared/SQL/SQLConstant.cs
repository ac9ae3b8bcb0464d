/*
 * Provides lower and upper DateTime bounds as static fields that are not readonly.
 */
using System;

namespace Shared.SQL
{
    public class SQLConstant
    {
        public SQLConstant()
        {
        }

        public static DateTime SQL_Date_Min = new DateTime(1900, 1, 1);
        public static DateTime SQL_Date_Max = new DateTime(2900, 1, 1);
    }
}
