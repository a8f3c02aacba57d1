/*
 * Stand-in for the Android host runtime: the small types that the bindings pass to JNIEnv.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	// One argument of a JNI call: the jvalue union of jni.h.
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		/// <summary>
		/// Only bool, int, long and reference forms exist in this stub; the runtime's JValue also
		/// has constructors for the other Java primitives such as char, short, float and double.
		/// </summary>
		public JValue (bool value) { this = default; z = value ? (byte) 1 : (byte) 0; }
		public JValue (int value) { this = default; i = value; }
		public JValue (long value) { this = default; j = value; }
		public JValue (IntPtr value) { this = default; l = value; }
		public JValue (IJavaObject value) { this = default; l = value == null ? IntPtr.Zero : value.Handle; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages) {
				for (int n = 0; n < packages.Length; n++)
					TypeManager.packages [packages [n]] = lookups [n];
			}
		}

		// mappings holds "java/type/Name:Managed.Type.Name" entries.
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (string mapping in mappings) {
				int colon = mapping.IndexOf (':');
				if (colon == javaType.Length && mapping.StartsWith (javaType, StringComparison.Ordinal))
					return mapping.Substring (colon + 1);
			}
			return null;
		}
	}

	public static class JavaCollection<T> {
		static IntPtr array_list_class, id_ctor, id_add;

		// A new local java.util.ArrayList holding the items: strings as Java strings, wrappers by
		// their handles.
		public static IntPtr ToLocalJniHandle (ICollection<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			IntPtr kls = JNIEnv.FindClass ("java/util/ArrayList", ref array_list_class);
			if (id_ctor == IntPtr.Zero) {
				id_ctor = JNIEnv.GetMethodID (kls, "<init>", "()V");
				id_add = JNIEnv.GetMethodID (kls, "add", "(Ljava/lang/Object;)Z");
			}
			IntPtr list = JNIEnv.StartCreateInstance (kls, id_ctor);
			JNIEnv.FinishCreateInstance (list, kls, id_ctor);
			foreach (T item in items) {
				IntPtr native_item = item is string text ? JNIEnv.NewString (text) : JNIEnv.ToLocalJniHandle ((IJavaObject) item);
				JNIEnv.CallBooleanMethod (list, id_add, new JValue (native_item));
				JNIEnv.DeleteLocalRef (native_item);
			}
			return list;
		}
	}

	public static class JavaList<T> {
		static IntPtr list_class, id_size, id_get;

		// The elements of a java.util.List, copied into a managed list.
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			IntPtr kls = JNIEnv.FindClass ("java/util/List", ref list_class);
			if (id_size == IntPtr.Zero) {
				id_size = JNIEnv.GetMethodID (kls, "size", "()I");
				id_get = JNIEnv.GetMethodID (kls, "get", "(I)Ljava/lang/Object;");
			}
			// The Android runtime returns a JavaList<T> that wraps the Java list; this stub copies
			// the elements, so later changes on either side are not seen by the other.
			var items = new List<T> ();
			int size = JNIEnv.CallIntMethod (handle, id_size);
			for (int n = 0; n < size; n++) {
				IntPtr item = JNIEnv.CallObjectMethod (handle, id_get, new JValue (n));
				items.Add (typeof (T) == typeof (string)
					? (T) (object) JNIEnv.GetString (item, JniHandleOwnership.TransferLocalRef)
					: (T) Java.Lang.Object.GetObject (item, JniHandleOwnership.TransferLocalRef, typeof (T)));
			}
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			return items;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			return JavaCollection<T>.ToLocalJniHandle (items);
		}
	}
}
