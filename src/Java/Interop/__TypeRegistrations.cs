/*
 * Registers an empty set of Java package mappings with TypeManager and resolves mapped Java type
 * names to managed types.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[] {}, new Converter<string, Type>[] {});
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returning early keeps a null name out of Type.GetType, which throws on null.
			if (type == null)
				return null;
			return Type.GetType (type);
		}
	}
}
