/*
 * Stand-in for the Android host runtime's binding of android.os.Bundle, over the Java stand-in
 * in stubs/java: only what is called to fill and read a Bundle.
 */
using System;
using Android.Runtime;

namespace Android.OS {

	/// <summary>
	/// Here GetString and PutString are declared on Bundle, which derives directly from
	/// Java.Lang.Object. In the Android binding, Bundle derives from BaseBundle, which declares
	/// those methods.
	/// </summary>
	[global::Android.Runtime.Register ("android/os/Bundle", DoNotGenerateAcw=true)]
	public sealed class Bundle : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/os/Bundle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Bundle); }
		}

		internal Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public Bundle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getString_Ljava_lang_String_;
		[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public string GetString (string key)
		{
			if (id_getString_Ljava_lang_String_ == IntPtr.Zero)
				id_getString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getString", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_key = JNIEnv.NewString (key);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getString_Ljava_lang_String_, new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		static IntPtr id_putString_Ljava_lang_String_Ljava_lang_String_;
		[Register ("putString", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public void PutString (string key, string value)
		{
			if (id_putString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_putString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "putString", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			JNIEnv.CallVoidMethod (Handle, id_putString_Ljava_lang_String_Ljava_lang_String_, new JValue (native_key), new JValue (native_value));
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}
	}
}
