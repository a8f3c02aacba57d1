/*
 * Stand-in for the Android host runtime's Java.Lang.Object: the base of every binding, holding a
 * global JNI reference to its Java object.
 */
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang {

	public class Object : IJavaObject {
		static IntPtr java_class_handle;
		IntPtr handle;

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		// Keeps a global reference to value; a transferred local reference is deleted.
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value == IntPtr.Zero ? IntPtr.Zero : JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		// A wrapper of the given type made through its (IntPtr, JniHandleOwnership) constructor.
		internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			return (IJavaObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, new object[] { handle, transfer }, null);
		}
	}
}
