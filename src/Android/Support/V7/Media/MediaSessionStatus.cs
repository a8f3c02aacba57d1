/*
 * Wraps a Java object that describes the status of a remote media session, plus a nested builder
 * for it, and forwards each bound member to Java through JNI. Each bound method looks up its Java
 * method ID on first use, keeps it in a static field, and then calls it on the object's Handle, or
 * on the class for the static FromBundle. Any returned Java reference is wrapped as a managed
 * object that takes over the local reference. Statuses are made by creating a Builder from an int
 * or from an existing status, chaining its setters and calling Build; the getters then read the
 * values from the Java object. AsBundle and FromBundle move a status to and from a Bundle. Each
 * class finds its Java class once through class_ref, and every member of that class shares the
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Support.V7.Media
{

	// Metadata.xml XPath class reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']"
	[global::Android.Runtime.Register ("android/support/v7/media/MediaSessionStatus", DoNotGenerateAcw=true)]
	public sealed class MediaSessionStatus : global::Java.Lang.Object {
		/// <summary>
		/// Starts as IntPtr.Zero. JNIEnv.FindClass writes the class reference into it through ref,
		/// so the lookup happens once and every later read of class_ref reuses it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/support/v7/media/MediaSessionStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper binds; both point at this class rather than at the base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaSessionStatus); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		internal MediaSessionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Method IDs like this one start at IntPtr.Zero, are resolved from class_ref on the first
		/// call and reused afterwards; each getter and method below follows the same pattern with
		/// its own field.
		/// </summary>
		static IntPtr id_getExtras;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/method[@name='getExtras' and count(parameter)=0]"
		public global::Android.OS.Bundle Extras {
			[Register ("getExtras", "()Landroid/os/Bundle;", "GetGetExtrasHandler")]
			get {
				if (id_getExtras == IntPtr.Zero)
					id_getExtras = JNIEnv.GetMethodID (class_ref, "getExtras", "()Landroid/os/Bundle;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// new Bundle wrapper, so the caller is left with no JNI reference to free.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod  (Handle, id_getExtras), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isQueuePaused;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/method[@name='isQueuePaused' and count(parameter)=0]"
		public bool IsQueuePaused {
			[Register ("isQueuePaused", "()Z", "GetIsQueuePausedHandler")]
			get {
				if (id_isQueuePaused == IntPtr.Zero)
					id_isQueuePaused = JNIEnv.GetMethodID (class_ref, "isQueuePaused", "()Z");
				// The ()Z signature returns a Java boolean, which CallBooleanMethod maps directly
				// to a C# bool.
				return JNIEnv.CallBooleanMethod (Handle, id_isQueuePaused);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/field[@name='SESSION_STATE_ACTIVE']"
		[Register ("SESSION_STATE_ACTIVE")]
		public const int SessionStateActive = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/field[@name='SESSION_STATE_ENDED']"
		[Register ("SESSION_STATE_ENDED")]
		public const int SessionStateEnded = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/field[@name='SESSION_STATE_INVALIDATED']"
		[Register ("SESSION_STATE_INVALIDATED")]
		public const int SessionStateInvalidated = 2;

		/// <summary>
		/// SessionState returns a plain int to compare against the constants above; for example, a
		/// result of 1 equals SessionStateEnded and 2 equals SessionStateInvalidated.
		/// </summary>
		static IntPtr id_getSessionState;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/method[@name='getSessionState' and count(parameter)=0]"
		public int SessionState {
			[Register ("getSessionState", "()I", "GetGetSessionStateHandler")]
			get {
				if (id_getSessionState == IntPtr.Zero)
					id_getSessionState = JNIEnv.GetMethodID (class_ref, "getSessionState", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSessionState);
			}
		}

		static IntPtr id_getTimestamp;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/method[@name='getTimestamp' and count(parameter)=0]"
		public long Timestamp {
			[Register ("getTimestamp", "()J", "GetGetTimestampHandler")]
			get {
				if (id_getTimestamp == IntPtr.Zero)
					id_getTimestamp = JNIEnv.GetMethodID (class_ref, "getTimestamp", "()J");
				// The ()J signature is a 64-bit Java long, read through CallLongMethod so the
				// value keeps its full range in the C# long.
				return JNIEnv.CallLongMethod (Handle, id_getTimestamp);
			}
		}

		static IntPtr id_asBundle;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/method[@name='asBundle' and count(parameter)=0]"
		[Register ("asBundle", "()Landroid/os/Bundle;", "")]
		public unsafe global::Android.OS.Bundle AsBundle ()
		{
			// Each call invokes asBundle on the Java object and wraps the Bundle it returns; that
			// Bundle is the form FromBundle accepts.
			if (id_asBundle == IntPtr.Zero)
				id_asBundle = JNIEnv.GetMethodID (class_ref, "asBundle", "()Landroid/os/Bundle;");
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod  (Handle, id_asBundle), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_fromBundle_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Landroid/support/v7/media/MediaSessionStatus;", "")]
		public unsafe static global::Android.Support.V7.Media.MediaSessionStatus FromBundle (global::Android.OS.Bundle bundle)
		{
			// FromBundle is static, so its ID comes from GetStaticMethodID and the call goes to
			// class_ref instead of an instance Handle; bundle travels as a JValue holding the Bundle's
			// Java reference.
			if (id_fromBundle_Landroid_os_Bundle_ == IntPtr.Zero)
				id_fromBundle_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "fromBundle", "(Landroid/os/Bundle;)Landroid/support/v7/media/MediaSessionStatus;");
			// The returned reference is wrapped with TransferLocalRef, so the new
			// MediaSessionStatus owns it.
			return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Media.MediaSessionStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromBundle_Landroid_os_Bundle_, new JValue (bundle)), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']"
		[global::Android.Runtime.Register ("android/support/v7/media/MediaSessionStatus$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder keeps its own class handle, separate from the outer class's, because it
			/// binds the nested Java class MediaSessionStatus$Builder.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("android/support/v7/media/MediaSessionStatus$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_I;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']/constructor[@name='MediaSessionStatus.Builder' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register (".ctor", "(I)V", "")]
			public unsafe Builder (int sessionState) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor runs with IntPtr.Zero, so Handle is normally still zero
				// here; if it is already set, a Java object is already bound and the constructor
				// returns without creating a second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Builder)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(I)V", new JValue (sessionState)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(I)V", new JValue (sessionState));
					return;
				}

				// Resolves the Java constructor that takes one int. It then creates the Java
				// Builder in two steps: StartCreateInstance allocates it, SetHandle takes
				// ownership of the local reference, and FinishCreateInstance runs the constructor
				// with sessionState.
				if (id_ctor_I == IntPtr.Zero)
					id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_I, new JValue (sessionState)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, new JValue (sessionState));
			}

			static IntPtr id_ctor_Landroid_support_v7_media_MediaSessionStatus_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']/constructor[@name='MediaSessionStatus.Builder' and count(parameter)=1 and parameter[1][@type='android.support.v7.media.MediaSessionStatus']]"
			[Register (".ctor", "(Landroid/support/v7/media/MediaSessionStatus;)V", "")]
			public unsafe Builder (global::Android.Support.V7.Media.MediaSessionStatus status) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as in the int constructor: an already bound Handle means no new Java
				// object is made.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Builder)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/support/v7/media/MediaSessionStatus;)V", new JValue (status)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/support/v7/media/MediaSessionStatus;)V", new JValue (status));
					return;
				}

				// Same two-step creation, but through the constructor whose single argument is an
				// existing MediaSessionStatus, passed as a JValue carrying its Java reference.
				if (id_ctor_Landroid_support_v7_media_MediaSessionStatus_ == IntPtr.Zero)
					id_ctor_Landroid_support_v7_media_MediaSessionStatus_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/support/v7/media/MediaSessionStatus;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_support_v7_media_MediaSessionStatus_, new JValue (status)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_support_v7_media_MediaSessionStatus_, new JValue (status));
			}

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Landroid/support/v7/media/MediaSessionStatus;", "")]
			public unsafe global::Android.Support.V7.Media.MediaSessionStatus Build ()
			{
				// Build asks the Java builder for a status object and wraps the returned reference
				// as a MediaSessionStatus that owns it.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Landroid/support/v7/media/MediaSessionStatus;");
				return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Media.MediaSessionStatus> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_setExtras_Landroid_os_Bundle_;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']/method[@name='setExtras' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[Register ("setExtras", "(Landroid/os/Bundle;)Landroid/support/v7/media/MediaSessionStatus$Builder;", "")]
			public unsafe global::Android.Support.V7.Media.MediaSessionStatus.Builder SetExtras (global::Android.OS.Bundle extras)
			{
				if (id_setExtras_Landroid_os_Bundle_ == IntPtr.Zero)
					id_setExtras_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "setExtras", "(Landroid/os/Bundle;)Landroid/support/v7/media/MediaSessionStatus$Builder;");
				// Each setter returns the Builder that Java hands back, wrapped as a managed
				// object, which lets calls chain. For example, new
				// Builder(x).SetSessionState(MediaSessionStatus.SessionStateEnded).SetQueuePaused(true).Build()
				// passes 1 and true to Java before building.
				return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Media.MediaSessionStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setExtras_Landroid_os_Bundle_, new JValue (extras)), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_setQueuePaused_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']/method[@name='setQueuePaused' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setQueuePaused", "(Z)Landroid/support/v7/media/MediaSessionStatus$Builder;", "")]
			public unsafe global::Android.Support.V7.Media.MediaSessionStatus.Builder SetQueuePaused (bool queuePaused)
			{
				if (id_setQueuePaused_Z == IntPtr.Zero)
					id_setQueuePaused_Z = JNIEnv.GetMethodID (class_ref, "setQueuePaused", "(Z)Landroid/support/v7/media/MediaSessionStatus$Builder;");
				// The bool passes through JValue as the Java boolean that the (Z) signature
				// expects.
				return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Media.MediaSessionStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setQueuePaused_Z, new JValue (queuePaused)), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_setSessionState_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']/method[@name='setSessionState' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSessionState", "(I)Landroid/support/v7/media/MediaSessionStatus$Builder;", "")]
			public unsafe global::Android.Support.V7.Media.MediaSessionStatus.Builder SetSessionState (int sessionState)
			{
				if (id_setSessionState_I == IntPtr.Zero)
					id_setSessionState_I = JNIEnv.GetMethodID (class_ref, "setSessionState", "(I)Landroid/support/v7/media/MediaSessionStatus$Builder;");
				// sessionState is passed on as given; nothing in this wrapper limits it to the 0, 1 or 2 of
				// the SessionState constants.
				return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Media.MediaSessionStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setSessionState_I, new JValue (sessionState)), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_setTimestamp_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.media']/class[@name='MediaSessionStatus.Builder']/method[@name='setTimestamp' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTimestamp", "(J)Landroid/support/v7/media/MediaSessionStatus$Builder;", "")]
			public unsafe global::Android.Support.V7.Media.MediaSessionStatus.Builder SetTimestamp (long timestamp)
			{
				if (id_setTimestamp_J == IntPtr.Zero)
					id_setTimestamp_J = JNIEnv.GetMethodID (class_ref, "setTimestamp", "(J)Landroid/support/v7/media/MediaSessionStatus$Builder;");
				// timestamp goes to Java as a 64-bit long that matches the (J) signature; this wrapper
				// sets no unit or range for it.
				return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Media.MediaSessionStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setTimestamp_J, new JValue (timestamp)), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
