/*
 * Declares a COM interface for reading a shortcut object's full name and for reading or writing
 * its target path, with each string passed as a BSTR.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
	[ComImport()]
	[TypeIdentifier()]
	[Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
	[DefaultMember("FullName")]
	public interface IWshShortcut
	{
		[DispId(0)]
		string FullName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get; }

		/// <summary>
		/// Holds vtable slots that are never called here, so that TargetPath binds to its own slot
		/// in the COM interface.
		/// </summary>
		[SpecialName]
		void _VtblGap1_9();

		[DispId(1005)]
		string TargetPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1005)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
