/*
 * Gives managed code access to a native route selector and its builder by forwarding their public
 * members to the Java objects through JNI. Each call looks up its Java field or method ID on first
 * use and keeps it in a static IntPtr. Later calls reuse that ID through the instance Handle or,
 * for static members, the class reference. String and collection arguments are turned into
 * temporary local JNI references and released after the call. Java objects that come back are
 * wrapped, and the wrapper takes over the local reference. A selector can be made by creating a
 * Builder, adding categories or other selectors, and calling Build, and it can be turned into a
 * Bundle and back with AsBundle and FromBundle.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Content;
using Android.Runtime;

namespace Android.Support.V7.Media {

	// Metadata.xml XPath class reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']"
	[global::Android.Runtime.Register ("android/support/v7/media/MediaRouteSelector", DoNotGenerateAcw=true)]
	public sealed partial class MediaRouteSelector : Java.Lang.Object {

		/// <summary>
		/// JNI field ID for the Java static EMPTY field. It stays zero until the first get or set
		/// of Empty looks it up, and both accessors then share it.
		/// </summary>
		static IntPtr EMPTY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/field[@name='EMPTY']"
		[Register ("EMPTY")]
		public static Android.Support.V7.Media.MediaRouteSelector Empty {
			// Reads the Java static field on every access instead of caching the wrapper, so a
			// later set through this property is seen. The returned local reference is given to
			// GetObject with TransferLocalRef, so the wrapper owns it.
			get {
				if (EMPTY_jfieldId == IntPtr.Zero)
					EMPTY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY", "Landroid/support/v7/media/MediaRouteSelector;");
				return Java.Lang.Object.GetObject<Android.Support.V7.Media.MediaRouteSelector> (JNIEnv.GetStaticObjectField (class_ref, EMPTY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// Turns the wrapper into a new local JNI reference, stores it in the Java static
			// field, then deletes the local reference. The static field holds its own reference,
			// so deleting the local one does not drop the stored selector.
			set {
				if (EMPTY_jfieldId == IntPtr.Zero)
					EMPTY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY", "Landroid/support/v7/media/MediaRouteSelector;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Holds the resolved Java class. class_ref passes it by ref to FindClass, so the lookup
		/// result can be stored here and reused on later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/support/v7/media/MediaRouteSelector", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this wrapper's Java class and managed type to
		/// the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaRouteSelector); }
		}

#pragma warning disable 0169
		/// <summary>
		/// Each read calls getControlCategories again and wraps the returned java.util.List as a
		/// JavaList&lt;string&gt; that owns the local reference. The list is not cached on the
		/// managed side, so every read makes a fresh call into Java.
		/// </summary>
		static IntPtr id_getControlCategories;
		public System.Collections.Generic.IList<string> ControlCategories {
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='getControlCategories' and count(parameter)=0]"
			[Register ("getControlCategories", "()Ljava/util/List;", "GetGetControlCategoriesHandler")]
			get {
				if (id_getControlCategories == IntPtr.Zero)
					id_getControlCategories = JNIEnv.GetMethodID (class_ref, "getControlCategories", "()Ljava/util/List;");
				return Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getControlCategories), JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// IsEmpty and IsValid are plain boolean calls with no arguments to convert, so nothing
		/// needs releasing after them; only the method ID is kept between calls.
		/// </summary>
		static IntPtr id_isEmpty;
		public bool IsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='isEmpty' and count(parameter)=0]"
			[Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
			get {
				if (id_isEmpty == IntPtr.Zero)
					id_isEmpty = JNIEnv.GetMethodID (class_ref, "isEmpty", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isEmpty);
			}
		}

		static IntPtr id_isValid;
		public bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isValid);
			}
		}

		/// <summary>
		/// The (IntPtr, JniHandleOwnership) signature lets GetObject wrap selectors that Java
		/// returns, as in Empty, FromBundle and Builder.Build. transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		internal MediaRouteSelector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Wraps the Bundle returned by the Java object, and the wrapper owns the local reference.
		/// FromBundle takes such a Bundle back to a selector, so the two methods round-trip a
		/// selector through a Bundle.
		/// </summary>
		static IntPtr id_asBundle;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='asBundle' and count(parameter)=0]"
		[Register ("asBundle", "()Landroid/os/Bundle;", "")]
		public Android.OS.Bundle AsBundle ()
		{
			if (id_asBundle == IntPtr.Zero)
				id_asBundle = JNIEnv.GetMethodID (class_ref, "asBundle", "()Landroid/os/Bundle;");
			return Java.Lang.Object.GetObject<Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle, id_asBundle), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_contains_Landroid_support_v7_media_MediaRouteSelector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='android.support.v7.media.MediaRouteSelector']]"
		[Register ("contains", "(Landroid/support/v7/media/MediaRouteSelector;)Z", "")]
		public bool Contains (Android.Support.V7.Media.MediaRouteSelector selector)
		{
			if (id_contains_Landroid_support_v7_media_MediaRouteSelector_ == IntPtr.Zero)
				id_contains_Landroid_support_v7_media_MediaRouteSelector_ = JNIEnv.GetMethodID (class_ref, "contains", "(Landroid/support/v7/media/MediaRouteSelector;)Z");
			// The selector wrapper goes straight into a JValue, so no temporary local reference is
			// created and nothing is deleted afterwards. This differs from the string and list
			// arguments elsewhere in this class.
			return JNIEnv.CallBooleanMethod (Handle, id_contains_Landroid_support_v7_media_MediaRouteSelector_, new JValue (selector));
		}

		static IntPtr id_fromBundle_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Landroid/support/v7/media/MediaRouteSelector;", "")]
		public static Android.Support.V7.Media.MediaRouteSelector FromBundle (Android.OS.Bundle bundle)
		{
			// Static, so it uses GetStaticMethodID and calls through class_ref instead of an
			// instance Handle. The selector this returns owns the local reference from the call.
			if (id_fromBundle_Landroid_os_Bundle_ == IntPtr.Zero)
				id_fromBundle_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "fromBundle", "(Landroid/os/Bundle;)Landroid/support/v7/media/MediaRouteSelector;");
			return Java.Lang.Object.GetObject<Android.Support.V7.Media.MediaRouteSelector> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromBundle_Landroid_os_Bundle_, new JValue (bundle)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_hasControlCategory_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='hasControlCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasControlCategory", "(Ljava/lang/String;)Z", "")]
		public bool HasControlCategory (string category)
		{
			if (id_hasControlCategory_Ljava_lang_String_ == IntPtr.Zero)
				id_hasControlCategory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasControlCategory", "(Ljava/lang/String;)Z");
			// The managed string is copied into a new Java string just for this call. Its local
			// reference is deleted right after, so repeated checks do not pile up local references
			// in the current JNI frame.
			IntPtr native_category = JNIEnv.NewString (category);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hasControlCategory_Ljava_lang_String_, new JValue (native_category));
			JNIEnv.DeleteLocalRef (native_category);
			return __ret;
		}

		static IntPtr id_matchesControlFilters_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector']/method[@name='matchesControlFilters' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;android.content.IntentFilter&gt;']]"
		[Register ("matchesControlFilters", "(Ljava/util/List;)Z", "")]
		public bool MatchesControlFilters (System.Collections.Generic.IList<Android.Content.IntentFilter> controlFilters)
		{
			if (id_matchesControlFilters_Ljava_util_List_ == IntPtr.Zero)
				id_matchesControlFilters_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "matchesControlFilters", "(Ljava/util/List;)Z");
			// Converts the managed list of IntentFilters into a Java list held by a local
			// reference. The reference lives only for the duration of the call and is deleted
			// before the result is returned.
			IntPtr native_controlFilters = Android.Runtime.JavaList<Android.Content.IntentFilter>.ToLocalJniHandle (controlFilters);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_matchesControlFilters_Ljava_util_List_, new JValue (native_controlFilters));
			JNIEnv.DeleteLocalRef (native_controlFilters);
			return __ret;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector.Builder']"
		[global::Android.Runtime.Register ("android/support/v7/media/MediaRouteSelector$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : Java.Lang.Object {

			/// <summary>
			/// Builder resolves its own Java class, the nested $Builder class, and keeps it in a
			/// handle separate from the outer selector's java_class_handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("android/support/v7/media/MediaRouteSelector$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java builder handle, for example one returned by the add methods,
			/// without creating a new Java object.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

#pragma warning disable 0169
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector.Builder']/constructor[@name='MediaRouteSelector.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor runs with a zero handle, so a non-zero Handle here means a
				// Java instance is already attached. Creating another one would leave two Java
				// objects for one wrapper.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Builder)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object and SetHandle takes its local
				// reference, so Handle is set before FinishCreateInstance runs the no-argument
				// Java constructor on it. Both steps are needed, in this order, to get a
				// constructed Builder.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			static IntPtr id_ctor_Landroid_support_v7_media_MediaRouteSelector_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector.Builder']/constructor[@name='MediaRouteSelector.Builder' and count(parameter)=1 and parameter[1][@type='android.support.v7.media.MediaRouteSelector']]"
			[Register (".ctor", "(Landroid/support/v7/media/MediaRouteSelector;)V", "")]
			public Builder (Android.Support.V7.Media.MediaRouteSelector selector) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Builder)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/support/v7/media/MediaRouteSelector;)V", new JValue (selector)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/support/v7/media/MediaRouteSelector;)V", new JValue (selector));
					return;
				}

				if (id_ctor_Landroid_support_v7_media_MediaRouteSelector_ == IntPtr.Zero)
					id_ctor_Landroid_support_v7_media_MediaRouteSelector_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/support/v7/media/MediaRouteSelector;)V");
				// Same two-step creation as the no-argument constructor, passing the given
				// selector to the Java constructor. The selector is passed directly as a JValue,
				// so it is not released here and stays owned by the caller.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_support_v7_media_MediaRouteSelector_, new JValue (selector)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_support_v7_media_MediaRouteSelector_, new JValue (selector));
			}
#pragma warning restore 0169

			static IntPtr id_addControlCategories_Ljava_util_Collection_;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector.Builder']/method[@name='addControlCategories' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;']]"
			[Register ("addControlCategories", "(Ljava/util/Collection;)Landroid/support/v7/media/MediaRouteSelector$Builder;", "")]
			public unsafe Android.Support.V7.Media.MediaRouteSelector.Builder AddControlCategories (System.Collections.Generic.ICollection<string> categories)
			{
				if (id_addControlCategories_Ljava_util_Collection_ == IntPtr.Zero)
					id_addControlCategories_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "addControlCategories", "(Ljava/util/Collection;)Landroid/support/v7/media/MediaRouteSelector$Builder;");
				// Copies the managed collection into a Java collection held by a local reference,
				// which is deleted once the call returns. The Builder that Java returns is wrapped
				// through GetObject, so chained calls run on whatever builder Java hands back.
				IntPtr native_categories = Android.Runtime.JavaCollection<string>.ToLocalJniHandle (categories);
				Android.Support.V7.Media.MediaRouteSelector.Builder __ret = Java.Lang.Object.GetObject<Android.Support.V7.Media.MediaRouteSelector.Builder> (JNIEnv.CallObjectMethod (Handle, id_addControlCategories_Ljava_util_Collection_, new JValue (native_categories)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_categories);
				return __ret;
			}

			static IntPtr id_addControlCategory_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector.Builder']/method[@name='addControlCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("addControlCategory", "(Ljava/lang/String;)Landroid/support/v7/media/MediaRouteSelector$Builder;", "")]
			public unsafe Android.Support.V7.Media.MediaRouteSelector.Builder AddControlCategory (string category)
			{
				if (id_addControlCategory_Ljava_lang_String_ == IntPtr.Zero)
					id_addControlCategory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addControlCategory", "(Ljava/lang/String;)Landroid/support/v7/media/MediaRouteSelector$Builder;");
				// Like HasControlCategory, the string becomes a temporary Java string. It is
				// released after the call, and the returned builder is wrapped so calls can be
				// chained.
				IntPtr native_category = JNIEnv.NewString (category);
				Android.Support.V7.Media.MediaRouteSelector.Builder __ret = Java.Lang.Object.GetObject<Android.Support.V7.Media.MediaRouteSelector.Builder> (JNIEnv.CallObjectMethod (Handle, id_addControlCategory_Ljava_lang_String_, new JValue (native_category)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_category);
				return __ret;
			}

			static IntPtr id_addSelector_Landroid_support_v7_media_MediaRouteSelector_;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector.Builder']/method[@name='addSelector' and count(parameter)=1 and parameter[1][@type='android.support.v7.media.MediaRouteSelector']]"
			[Register ("addSelector", "(Landroid/support/v7/media/MediaRouteSelector;)Landroid/support/v7/media/MediaRouteSelector$Builder;", "")]
			public Android.Support.V7.Media.MediaRouteSelector.Builder AddSelector (Android.Support.V7.Media.MediaRouteSelector selector)
			{
				if (id_addSelector_Landroid_support_v7_media_MediaRouteSelector_ == IntPtr.Zero)
					id_addSelector_Landroid_support_v7_media_MediaRouteSelector_ = JNIEnv.GetMethodID (class_ref, "addSelector", "(Landroid/support/v7/media/MediaRouteSelector;)Landroid/support/v7/media/MediaRouteSelector$Builder;");
				// The selector is passed straight as a JValue, so there is no temporary reference
				// to delete. Only the returned builder's local reference is taken over by its new
				// wrapper.
				return Java.Lang.Object.GetObject<Android.Support.V7.Media.MediaRouteSelector.Builder> (JNIEnv.CallObjectMethod (Handle, id_addSelector_Landroid_support_v7_media_MediaRouteSelector_, new JValue (selector)), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaRouteSelector.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Landroid/support/v7/media/MediaRouteSelector;", "")]
			public unsafe Android.Support.V7.Media.MediaRouteSelector Build ()
			{
				// The builder's accumulated categories and selectors live in the Java object, so
				// Build can be called after any number of add calls. The result is a new selector
				// wrapper that owns the local reference returned by build.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Landroid/support/v7/media/MediaRouteSelector;");
				return Java.Lang.Object.GetObject<Android.Support.V7.Media.MediaRouteSelector> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
