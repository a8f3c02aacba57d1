/*
 * Stand-in for the Android host runtime's binding of android.content.IntentFilter, over the Java
 * stand-in in stubs/java: only what is called to fill a filter.
 */
using System;
using Android.Runtime;

namespace Android.Content {

	/// <summary>
	/// Sealed in this stub, unlike the Android binding of the non-final
	/// android.content.IntentFilter, which can be subclassed.
	/// </summary>
	[global::Android.Runtime.Register ("android/content/IntentFilter", DoNotGenerateAcw=true)]
	public sealed class IntentFilter : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/content/IntentFilter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IntentFilter); }
		}

		internal IntentFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public IntentFilter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_addCategory_Ljava_lang_String_;
		[Register ("addCategory", "(Ljava/lang/String;)V", "")]
		public void AddCategory (string category)
		{
			if (id_addCategory_Ljava_lang_String_ == IntPtr.Zero)
				id_addCategory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addCategory", "(Ljava/lang/String;)V");
			IntPtr native_category = JNIEnv.NewString (category);
			JNIEnv.CallVoidMethod (Handle, id_addCategory_Ljava_lang_String_, new JValue (native_category));
			JNIEnv.DeleteLocalRef (native_category);
		}
	}
}
