/*
 * Holds compile-time strings for the support package's name, version and archive URL.
 */
using System;

internal static class __Consts {
	public const string SupportUrl = "https://dl-ssl.google.com/android/repository/support_r20.zip";
	public const string PackageName = "Android Support Library";
	public const string Version = "19.1.0";
}
