/*
 * Classifies types: IsCustomType is true for non-object types with TypeCode Object, and
 * IsFundamental for primitives, enums, string and DateTime.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Helper
{
 public class TypeHelper
 {

  public static bool IsCustomType(Type type)
  {
   return type != typeof(object) && (Type.GetTypeCode(type) == TypeCode.Object);
  }
  public static bool IsFundamental(Type type)
  {
   return type.IsPrimitive || type.IsEnum || type.Equals(typeof(string))
       || type.Equals(typeof(DateTime));
  }
 }
}
