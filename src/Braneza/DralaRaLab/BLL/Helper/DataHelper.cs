/*
 * Reads typed values out of lists of named spreadsheet cells: ExcelColumn holds a double value and
 * ExcelColumn2 a string value, and each cell carries a member name. The positional Get* methods
 * treat the list as a cursor. They copy values from its front and then remove them, so calls must
 * follow the order of the cells. The *ByName methods leave the list as it is and pick every cell
 * whose member contains a given substring. The two SetValue overloads use reflection to fill an
 * object's public fields through those by-name readers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// Holds only static helpers and no state of its own; the positional readers share progress
    /// only through the list they are given, which they shorten on each call.
    /// </summary>
    public class DataHelper
    {
        /// <summary>
        /// 获得 ushort 变量
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <returns></returns>
        public static ushort GetUnshort(List<ExcelColumn> excelColumns)
        {
            // Reads the first cell and then drops it, so the next call sees the following cell.
            // The cast truncates toward zero, e.g. 65.9 becomes 65. The list must hold at least
            // one cell: FirstOrDefault would give 0 on an empty list, but RemoveRange(0, 1) then
            // throws ArgumentException.
            ushort item = (ushort)excelColumns.Take(1).Select(p => p.value).FirstOrDefault();
            excelColumns.RemoveRange(0, 1);
            return item;
        }

        /// <summary>
        /// 获得int变量
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <returns></returns>
        public static int GetInt(List<ExcelColumn> excelColumns)
        {
            // Uses the same consume-one pattern as GetUnshort; the cast to int truncates, so -2.7
            // becomes -2.
            int item = (int)excelColumns.Take(1).Select(p => p.value).FirstOrDefault();
            excelColumns.RemoveRange(0, 1);
            return item;
        }

        /// <summary>
        /// 獲得double變量
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <returns></returns>
        public static double GetDouble(List<ExcelColumn> excelColumns)
        {
            // Needs no conversion, since the cell value is already a double; the removal below
            // still advances the cursor by one cell.
            double item = excelColumns.Take(1).Select(p => p.value).FirstOrDefault();
            excelColumns.RemoveRange(0, 1);
            return item;
        }


        /// <summary>
        /// 获得 double 数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="arraySize"></param>
        /// <returns></returns>
        public static double[] GetArrayDouble(List<ExcelColumn> excelColumns, int arraySize)
        {
            // Copies the first arraySize values and then removes exactly that many. If the list
            // holds fewer, Take returns the shorter run but RemoveRange throws, so arraySize must
            // be between 0 and the list count.
            double[] item = excelColumns.Take(arraySize).Select(p => p.value).ToArray();
            excelColumns.RemoveRange(0, arraySize);
            return item;
        }

        /// <summary>
        /// 获得 int 数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="arraySize"></param>
        /// <returns></returns>
        public static int[] GetArrayInt(List<ExcelColumn> excelColumns, int arraySize)
        {
            // Each value is truncated by the cast, e.g. 4.99 becomes 4.
            int[] item = excelColumns.Take(arraySize).Select(p => (int)p.value).ToArray();
            excelColumns.RemoveRange(0, arraySize);
            return item;
        }

        /// <summary>
        /// 获得 ushort 数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="arraySize"></param>
        /// <returns></returns>
        public static ushort[] GetArrayUshort(List<ExcelColumn> excelColumns, int arraySize)
        {
            // Each value is truncated by the cast, e.g. 7.8 becomes 7; the same count rule as
            // GetArrayDouble applies.
            ushort[] item = excelColumns.Take(arraySize).Select(p => (ushort)p.value).ToArray();
            excelColumns.RemoveRange(0, arraySize);
            return item;
        }

        /// <summary>
        /// 获得 short 数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="arraySize"></param>
        /// <returns></returns>
        public static short[] GetArrayShort(List<ExcelColumn> excelColumns, int arraySize)
        {
            var item = excelColumns.Take(arraySize).Select(p => (short)p.value).ToArray();
            excelColumns.RemoveRange(0, arraySize);
            return item;
        }

        /// <summary>
        /// 获得字符串数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="arraySize"></param>
        /// <returns></returns>
        public static string[] GetArrayString(List<ExcelColumn> excelColumns, int arraySize)
        {
            // Each double is turned into text with ToString, which follows the current culture's
            // number format.
            string[] item = excelColumns.Take(arraySize).Select(p => p.value.ToString()).ToArray();

            for (int i = 0; i < item.Length; i++)
            {
                // Any entry that reads NULL in any letter case becomes a null reference rather
                // than text; GetStringArrayByName2 uses an empty string for the same case.
                if (item[i].ToUpper() == "NULL")
                    item[i] = null;
            }
            excelColumns.RemoveRange(0, arraySize);
            return item;
        }

        /// <summary>
        /// Fills a row-major matrix from the next row * column cells and consumes them. For row = 2
        /// and column = 3, the six values v0..v5 land as [v0 v1 v2; v3 v4 v5], and data[1,2] comes
        /// from value[3*1+2] = value[5].
        /// </summary>
        public static double[,] GetTwoArrayDouble(List<ExcelColumn> excelColumns, int row, int column)
        {
            var value = excelColumns.Take(row * column).Select(p => p.value).ToList();
            var data = new double[row, column];
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < column; j++)
                {
                    data[i, j] = value[column * i + j];
                }
            }

            // The values were already copied by ToList above, so removing them here does not
            // affect data; the list must hold at least row * column cells or this throws.
            excelColumns.RemoveRange(0, row * column);
            return data;
        }


        public static double[,] GetTwoArrayDouble2(List<ExcelColumn2> excelColumns, int row, int column)
        {
            var value = excelColumns.Take(row * column).Select(p => Convert.ToDouble(p.value)).ToList();
            var data = new double[row, column];
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < column; j++)
                {
                    data[i, j] = value[column * i + j];
                }
            }

            excelColumns.RemoveRange(0, row * column);
            return data;
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static double[] GetArrayByName(List<ExcelColumn> excelColumns, string name)
        {
            // getExcelDatas returns null both for a null list and for no match, so callers get
            // null rather than an empty array when no member contains name.
            var list = getExcelDatas(excelColumns, name);
            if (list == null)
            {
                return null;
            }
            var v = list.Select(p => p.value);

            if (v == null)
                return null;
            return v.ToArray();
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得int数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int[] GetIntArrayByName(List<ExcelColumn> excelColumns, string name)
        {
            var list = getExcelDatas(excelColumns, name);
            if (list == null)
            {
                return null;
            }
            // The cast truncates each value toward zero.
            var v = list.Select(p => (int)p.value);
            if (v == null)
                return null;
            return v.ToArray();
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得short数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static short[] GetShortArrayByName(List<ExcelColumn> excelColumns, string name)
        {
            var list = getExcelDatas(excelColumns, name);
            if (list == null)
            {
                return null;
            }
            // Convert.ToInt16 rounds to the nearest value with ties to even (2.5 gives 2, 3.5
            // gives 4). It throws OverflowException outside the short range, unlike the truncating
            // cast in GetIntArrayByName.
            var v = list.Select(p => Convert.ToInt16(p.value));
            if (v == null)
                return null;
            return v.ToArray();
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得ushort数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ushort[] GetUshortArrayByName(List<ExcelColumn> excelColumns, string name)
        {
            var list = getExcelDatas(excelColumns, name);
            if (list == null)
            {
                return null;
            }
            // Rounds the same way as Convert.ToInt16; a value that rounds below 0 or above 65535
            // throws OverflowException.
            var v = list.Select(p => Convert.ToUInt16(p.value));
            if (v == null)
                return null;
            return v.ToArray();
        }


        /// <summary>
        /// 按成员包含 name 的對象獲得double值
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static double GetDoubleByName(List<ExcelColumn> excelColumns, string name)
        {

            // Only the first matching cell in list order is used. With no match, or with a null
            // list, the result is 0, so a missing cell and a real zero look the same to the
            // caller.
            var list = getExcelDatas(excelColumns, name);
            if (list == null)
            {
                return 0;
            }

            var v = list.Select(p => p.value);
            return v.FirstOrDefault();
        }

        /// <summary>
        /// Matching is an ordinal, case-sensitive substring test on member, so "Gain" matches both
        /// "Gain1" and "MaxGain", and the result keeps list order. This never returns an empty
        /// list: no match gives null.
        /// </summary>
        private static List<ExcelColumn> getExcelDatas(List<ExcelColumn> excelColumns, string name)
        {
            if (excelColumns == null)
            {
                return null;
            }

            var v = excelColumns.Where(p => p.member.Contains(name));

            if (v == null || v.Count() == 0)
            {
                return null;
            }
            return v.ToList();
        }




        /// <summary>
        /// 按成员包含 name 的對象獲得数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static double[] GetArrayByName2(List<ExcelColumn2> excelColumns, string name)
        {
            if (excelColumns == null)
                return null;

            var v = excelColumns.Where(p => p.member.Contains(name)).Select(p => Convert.ToDouble(p.value));

            if (v == null)
                return null;
            return v.ToArray();
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得ushort数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ushort[] GetUnShortArrayByName2(List<ExcelColumn2> excelColumns, string name)
        {
            if (excelColumns == null)
                return null;

            // The text is parsed as a double first and then truncated by the cast, so "12.9" gives
            // 12.
            var v = excelColumns.Where(p => p.member.Contains(name)).Select(p => (ushort)Convert.ToDouble(p.value));
            if (v == null)
                return null;
            return v.ToArray();
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得short数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static short[] GetShortArrayByName2(List<ExcelColumn2> excelColumns, string name)
        {
            if (excelColumns == null)
                return null;

            // Goes through double and a truncating cast, as in GetUnShortArrayByName2, so "-3.6"
            // gives -3.
            var v = excelColumns.Where(p => p.member.Contains(name)).Select(p => (short)Convert.ToDouble(p.value));
            if (v == null)
                return null;
            return v.ToArray();
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得int数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int[] GetIntArrayByName2(List<ExcelColumn2> excelColumns, string name)
        {
            if (excelColumns == null)
                return null;

            // Convert.ToInt32 parses the text as an integer directly, so "12" works but "12.5"
            // throws FormatException, unlike the double-then-cast path of GetShortArrayByName2.
            var v = excelColumns.Where(p => p.member.Contains(name)).Select(p => Convert.ToInt32(p.value));
            if (v == null)
                return null;
            return v.ToArray();
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得string数组
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string[] GetStringArrayByName2(List<ExcelColumn2> excelColumns, string name)
        {
            if (excelColumns == null)
                return null;

            var v = excelColumns.Where(p => p.member.Contains(name)).Select(p => p.value);
            if (v == null)
                return null;
            var item = v.ToArray();
            for (int i = 0; i < item.Length; i++)
            {
                // An entry of NULL in any case becomes an empty string here, not a null reference
                // as in GetArrayString.
                if (item[i].ToUpper() == "NULL")
                    item[i] = "";
            }
            return item;
        }

        /// <summary>
        /// 按成员包含 name 的對象獲得double值
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static double GetDoubleByName(List<ExcelColumn2> excelColumns, string name)
        {
            // This ExcelColumn2 overload parses the first matching cell with the current culture
            // and returns 0 for a null list or for no match.
            if (excelColumns == null)
                return 0;

            var v = excelColumns.Where(p => p.member.Contains(name)).Select(p => Convert.ToDouble(p.value));
            if (v == null)
                return 0;
            return v.FirstOrDefault();
        }

        public static string GetString2(List<ExcelColumn2> excelColumns, string name)
        {
            if (excelColumns == null)
                return null;

            var v = excelColumns.Where(p => p.member.Contains(name)).Select(p => p.value);
            if (v == null)
                return null;
            // Returns the text of the first matching cell, or null when nothing matches.
            return v.FirstOrDefault();
        }

        /// <summary>
        /// Sets each public field of obj whose type is handled below from the cells whose member
        /// contains name followed by the field name. For example, name "Axis1." and field Speed
        /// query "Axis1.Speed". Fields of other types, including string, are left unchanged.
        /// </summary>
        public static void SetValue(object obj, List<ExcelColumn> excelColumns, string name)
        {
            var fields = obj.GetType().GetFields();
            foreach (var field in fields)
            {
                var t = field.FieldType;
                if (t == typeof(double))
                {
                    // A scalar with no matching cell is set to 0, and a missing array field is set
                    // to null, so every handled field is overwritten whether or not a cell exists.
                    field.SetValue(obj, GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(int))
                {
                    // Scalar integers pass through the double and a truncating cast, whereas
                    // short[] and ushort[] fields go through Convert and are rounded.
                    field.SetValue(obj, (int)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(short))
                {
                    field.SetValue(obj, (short)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(ushort))
                {
                    field.SetValue(obj, (ushort)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(byte))
                {
                    field.SetValue(obj, (byte)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(short[]))
                {
                    field.SetValue(obj, GetShortArrayByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(ushort[]))
                {
                    field.SetValue(obj, GetUshortArrayByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(int[]))
                {
                    field.SetValue(obj, GetIntArrayByName(excelColumns, name + field.Name));
                }

                else if (t == typeof(double[]))
                {
                    field.SetValue(obj, GetArrayByName(excelColumns, name + field.Name));
                }

            }
        }



        /// <summary>
        /// The ExcelColumn2 variant also handles string, float, uint and string[] fields. Missing
        /// scalars become 0 and missing strings null, while missing arrays become empty arrays
        /// rather than null.
        /// </summary>
        public static void SetValue(object obj, List<ExcelColumn2> excelColumns, string name)
        {
            var fields = obj.GetType().GetFields();
            foreach (var field in fields)
            {
                var t = field.FieldType;
                if (t == typeof(string))
                {
                    // Because matching is by substring, a field Gain with prefix "P." also matches
                    // a member "P.GainMax", and whichever of the two cells comes first in the list
                    // is used.
                    field.SetValue(obj, GetString2(excelColumns, name + field.Name));
                }
                else if (t == typeof(double))
                {
                    field.SetValue(obj, GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(float))
                {
                    field.SetValue(obj, (float)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(int))
                {
                    field.SetValue(obj, (int)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(uint))
                {
                    field.SetValue(obj, (uint)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(short))
                {
                    field.SetValue(obj, (short)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(ushort))
                {
                    field.SetValue(obj, (ushort)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(byte))
                {
                    field.SetValue(obj, (byte)GetDoubleByName(excelColumns, name + field.Name));
                }
                else if (t == typeof(ushort[]))
                {
                    field.SetValue(obj, GetUnShortArrayByName2(excelColumns, name + field.Name));
                }
                else if (t == typeof(short[]))
                {
                    field.SetValue(obj, GetShortArrayByName2(excelColumns, name + field.Name));
                }
                else if (t == typeof(int[]))
                {
                    field.SetValue(obj, GetIntArrayByName2(excelColumns, name + field.Name));
                }

                else if (t == typeof(double[]))
                {
                    field.SetValue(obj, GetArrayByName2(excelColumns, name + field.Name));
                }
                else if (t == typeof(string[]))
                {
                    field.SetValue(obj, GetStringArrayByName2(excelColumns, name + field.Name));
                }
            }
        }

        /// <summary>
        /// 按成员包含name的对象获得列
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ExcelColumn GetExcelColumn(List<ExcelColumn> excelColumns, string name)
        {
            // Returns the first cell in list order whose member contains name, or the type's
            // default when none does; a null list makes Where throw ArgumentNullException.
            return excelColumns.Where(p => p.member.Contains(name)).FirstOrDefault();
        }

        /// <summary>
        /// 按成员包含name的对象获得列
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<ExcelColumn> GetExcelColumns(List<ExcelColumn> excelColumns, string name)
        {
            // Returns an empty list rather than null when nothing matches, unlike getExcelDatas.
            return excelColumns.Where(p => p.member.Contains(name)).ToList();
        }

        /// <summary>
        /// 按成员包含name的对象获得列
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ExcelColumn2 GetExcelColumn2(List<ExcelColumn2> excelColumns, string name)
        {
            // Behaves like GetExcelColumn, applied to string-valued ExcelColumn2 cells.
            return excelColumns.Where(p => p.member.Contains(name)).FirstOrDefault();
        }

        /// <summary>
        /// 按成员包含name的对象获得列
        /// </summary>
        /// <param name="excelColumns"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<ExcelColumn2> GetExcelColumns2(List<ExcelColumn2> excelColumns, string name)
        {
            // Returns all matches in list order, or an empty list when there are none.
            return excelColumns.Where(p => p.member.Contains(name)).ToList();
        }
    }
}
