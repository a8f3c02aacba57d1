/*
 * Stand-in for the Android host runtime's JNIEnv: on a device the host provides it; here it
 * starts a real JVM in this process (libjvm.so of an installed JDK) and hands each call to that
 * JVM through the JNI function table.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	public static unsafe class JNIEnv {

		// Slots of the JNI function table, in the order of the JDK's include/jni.h.
		const int FindClassSlot = 6, ExceptionOccurredSlot = 15, ExceptionClearSlot = 17,
			NewGlobalRefSlot = 21, DeleteGlobalRefSlot = 22, DeleteLocalRefSlot = 23, NewLocalRefSlot = 25, AllocObjectSlot = 27,
			GetObjectClassSlot = 31, GetMethodIDSlot = 33, CallObjectMethodASlot = 36,
			CallBooleanMethodASlot = 39, CallIntMethodASlot = 51, CallLongMethodASlot = 54,
			CallVoidMethodASlot = 63, CallNonvirtualVoidMethodASlot = 93, GetStaticMethodIDSlot = 113,
			CallStaticObjectMethodASlot = 116, GetStaticFieldIDSlot = 144, GetStaticObjectFieldSlot = 145,
			SetStaticObjectFieldSlot = 154, NewStringSlot = 163, GetStringLengthSlot = 164,
			GetStringCharsSlot = 165, ReleaseStringCharsSlot = 166;
		// Slots of the JavaVM invocation table.
		const int AttachCurrentThreadSlot = 4, GetEnvSlot = 6;
		const int JniVersion = 0x00010008;

#pragma warning disable 0649
		struct JavaVMOption {
			public IntPtr optionString;
			public IntPtr extraInfo;
		}
#pragma warning restore 0649

		struct JavaVMInitArgs {
			public int version;
			public int nOptions;
			public JavaVMOption* options;
			public byte ignoreUnrecognized;
		}

		static readonly object start_lock = new object ();
		static volatile IntPtr java_vm;
		[ThreadStatic] static IntPtr thread_env;

		// The JNI env of the calling thread: starts the JVM on first use, and attaches threads
		// that have none yet.
		static IntPtr Env {
			get {
				if (thread_env != IntPtr.Zero)
					return thread_env;
				if (java_vm == IntPtr.Zero)
					StartJvm ();
				if (thread_env != IntPtr.Zero)
					return thread_env;
				IntPtr* vm = *(IntPtr**) java_vm;
				IntPtr env;
				// GetEnv succeeds for a thread the JVM already knows. AttachCurrentThread is tried
				// only when it fails, and the result is kept in the thread-static thread_env so
				// later calls skip both.
				if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>) vm [GetEnvSlot]) (java_vm, &env, JniVersion) != 0
						&& ((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) vm [AttachCurrentThreadSlot]) (java_vm, &env, IntPtr.Zero) != 0)
					throw new InvalidOperationException ("Cannot attach this thread to the JVM.");
				return thread_env = env;
			}
		}

		static void StartJvm ()
		{
			lock (start_lock) {
				if (java_vm != IntPtr.Zero)
					return;
				IntPtr library = NativeLibrary.Load (FindLibJvm ());
				var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (library, "JNI_CreateJavaVM");
				string classPath = Path.Combine (Path.GetDirectoryName (typeof (JNIEnv).Assembly.Location), "java");
				JavaVMOption* options = stackalloc JavaVMOption [2];
				options [0].optionString = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + classPath);
				options [1].optionString = Marshal.StringToCoTaskMemUTF8 ("-Xrs");
				var args = new JavaVMInitArgs { version = JniVersion, nOptions = 2, options = options };
				IntPtr vm, env;
				int result = create (&vm, &env, &args);
				Marshal.FreeCoTaskMem (options [0].optionString);
				Marshal.FreeCoTaskMem (options [1].optionString);
				if (result != 0)
					throw new InvalidOperationException ("JNI_CreateJavaVM failed with " + result + ".");
				// The starting thread keeps the env that JNI_CreateJavaVM returned, so Env's
				// second thread_env check returns it without attaching; other threads attach in
				// Env.
				thread_env = env;
				java_vm = vm;
				// As the host does when it loads a binding, each assembly registers its packages.
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
					assembly.GetType ("Java.Interop.__TypeRegistrations")
						?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
						?.Invoke (null, null);
			}
		}

		// libjvm.so from JAVA_HOME, else beside the real path of the java on PATH
		// (.../bin/java -> .../lib/server/libjvm.so).
		static string FindLibJvm ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				foreach (string dir in (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (Path.PathSeparator)) {
					var java = new FileInfo (Path.Combine (dir, "java"));
					if (java.Exists) {
						string real = java.ResolveLinkTarget (true)?.FullName ?? java.FullName;
						home = Path.GetDirectoryName (Path.GetDirectoryName (real));
						break;
					}
				}
			}
			if (home == null)
				throw new InvalidOperationException ("No JDK found: set JAVA_HOME or put java on PATH.");
			return Path.Combine (home, "lib", "server", "libjvm.so");
		}

		static IntPtr Function (IntPtr env, int slot)
		{
			return (*(IntPtr**) env) [slot];
		}

		// Takes and clears a pending Java exception, and throws it as a managed one.
		static void CheckException (IntPtr env)
		{
			IntPtr exception = ((delegate* unmanaged<IntPtr, IntPtr>) Function (env, ExceptionOccurredSlot)) (env);
			if (exception == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Function (env, ExceptionClearSlot)) (env);
			IntPtr klass = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (env, GetObjectClassSlot)) (env, exception);
			IntPtr toString = MemberId (env, GetMethodIDSlot, klass, "toString", "()Ljava/lang/String;");
			// JNI allows almost no calls while an exception is pending, hence the clear before
			// toString and again after, in case toString itself threw.
			IntPtr text = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Function (env, CallObjectMethodASlot)) (env, exception, toString, null);
			((delegate* unmanaged<IntPtr, void>) Function (env, ExceptionClearSlot)) (env);
			DeleteLocalRef (klass);
			DeleteLocalRef (exception);
			// Here the Java exception becomes a plain System.Exception whose message is its
			// toString text (class name and message); the Android runtime instead throws a managed
			// Java.Lang.Throwable wrapper.
			throw new Exception (GetString (text, JniHandleOwnership.TransferLocalRef) ?? "Java exception");
		}

		static IntPtr MemberId (IntPtr env, int slot, IntPtr kls, string name, string signature)
		{
			IntPtr n = Marshal.StringToCoTaskMemUTF8 (name), s = Marshal.StringToCoTaskMemUTF8 (signature);
			try {
				return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) Function (env, slot)) (env, kls, n, s);
			} finally {
				Marshal.FreeCoTaskMem (n);
				Marshal.FreeCoTaskMem (s);
			}
		}

		static IntPtr Member (int slot, IntPtr kls, string name, string signature)
		{
			IntPtr env = Env;
			IntPtr id = MemberId (env, slot, kls, name, signature);
			CheckException (env);
			return id;
		}

		// Looks the class up once and keeps a global reference to it in cachedJniClassHandle.
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle != IntPtr.Zero)
				return cachedJniClassHandle;
			IntPtr env = Env;
			IntPtr name = Marshal.StringToCoTaskMemUTF8 (classname);
			IntPtr local = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (env, FindClassSlot)) (env, name);
			Marshal.FreeCoTaskMem (name);
			CheckException (env);
			cachedJniClassHandle = NewGlobalRef (local);
			DeleteLocalRef (local);
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return Member (GetMethodIDSlot, kls, name, signature);
		}

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature)
		{
			return Member (GetStaticMethodIDSlot, kls, name, signature);
		}

		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature)
		{
			return Member (GetStaticFieldIDSlot, kls, name, signature);
		}

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID)
		{
			IntPtr env = Env;
			IntPtr value = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Function (env, GetStaticObjectFieldSlot)) (env, jclass, jfieldID);
			CheckException (env);
			return value;
		}

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val)
		{
			IntPtr env = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) Function (env, SetStaticObjectFieldSlot)) (env, jclass, jfieldID, val);
			CheckException (env);
		}

		// A Call<Type>MethodA of the function table, whose result is a T.
		static T Call<T> (int slot, IntPtr target, IntPtr jmethod, JValue[] parms) where T : unmanaged
		{
			IntPtr env = Env;
			T result;
			fixed (JValue* args = parms)
				result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, T>) Function (env, slot)) (env, target, jmethod, args);
			CheckException (env);
			return result;
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return Call<IntPtr> (CallObjectMethodASlot, jobject, jmethod, parms);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return Call<byte> (CallBooleanMethodASlot, jobject, jmethod, parms) != 0;
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return Call<int> (CallIntMethodASlot, jobject, jmethod, parms);
		}

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return Call<long> (CallLongMethodASlot, jobject, jmethod, parms);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			IntPtr env = Env;
			fixed (JValue* args = parms)
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) Function (env, CallVoidMethodASlot)) (env, jobject, jmethod, args);
			CheckException (env);
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return Call<IntPtr> (CallStaticObjectMethodASlot, jclass, jmethod, parms);
		}

		// Allocates the Java object; FinishCreateInstance then runs its constructor on it.
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			IntPtr env = Env;
			IntPtr instance = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (env, AllocObjectSlot)) (env, jclass);
			CheckException (env);
			return instance;
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			IntPtr env = Env;
			fixed (JValue* args = constructorParameters)
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) Function (env, CallNonvirtualVoidMethodASlot)) (env, instance, jclass, constructorId, args);
			CheckException (env);
		}

		// The forms for a managed type: its Java class is the one its [Register] attribute names.
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			IntPtr kls = IntPtr.Zero;
			// kls starts at zero, so FindClass looks the class up on every call, and the global
			// reference it makes is deleted below rather than cached.
			FindClass (type.GetCustomAttribute<RegisterAttribute> ().Name, ref kls);
			IntPtr instance = StartCreateInstance (kls, IntPtr.Zero, constructorParameters);
			DeleteGlobalRef (kls);
			return instance;
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			IntPtr env = Env;
			IntPtr kls = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (env, GetObjectClassSlot)) (env, instance);
			FinishCreateInstance (instance, kls, GetMethodID (kls, "<init>", jniCtorSignature), constructorParameters);
			DeleteLocalRef (kls);
		}

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			IntPtr env = Env;
			IntPtr result;
			fixed (char* chars = text)
				result = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Function (env, NewStringSlot)) (env, chars, text.Length);
			CheckException (env);
			return result;
		}

		// The managed copy of a Java string, or null for a zero handle.
		internal static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			IntPtr env = Env;
			int length = ((delegate* unmanaged<IntPtr, IntPtr, int>) Function (env, GetStringLengthSlot)) (env, value);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>) Function (env, GetStringCharsSlot)) (env, value, null);
			string result = new string (chars, 0, length);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) Function (env, ReleaseStringCharsSlot)) (env, value, chars);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return result;
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return;
			IntPtr env = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Function (env, DeleteLocalRefSlot)) (env, jobject);
		}

		internal static IntPtr NewGlobalRef (IntPtr jobject)
		{
			IntPtr env = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (env, NewGlobalRefSlot)) (env, jobject);
		}

		static void DeleteGlobalRef (IntPtr jobject)
		{
			IntPtr env = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Function (env, DeleteGlobalRefSlot)) (env, jobject);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			if (value == null || value.Handle == IntPtr.Zero)
				return IntPtr.Zero;
			IntPtr env = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (env, NewLocalRefSlot)) (env, value.Handle);
		}
	}
}
