/*
 * Declares COM interfaces for browsing shell folders from managed code. Folder gives a title and,
 * through Items, a FolderItems collection whose enumerator returns untyped objects. FolderItem and
 * FolderItem2 expose each entry's name, path, size, type and link or folder flags. Each interface
 * declares only some members, with gap methods holding the unused vtable slots.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace Shell32
{
	[ComImport(), Guid("FAC32C80-CBE4-11CE-8350-444553540000"), TypeIdentifier()]
	[DefaultMember("Name")]
	public interface FolderItem
	{
		/// <summary>
		/// Fills the slots ahead of Name so each declared member keeps its COM position; removing
		/// or reordering gaps shifts every later call.
		/// </summary>
		[SpecialName]
		void _VtblGap1_2();

		[DispId(0)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x60020004)]
		string Path { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[SpecialName]
		void _VtblGap2_1();

		/// <summary>
		/// Returns a bare IDispatch object rather than a typed Folder, so callers must cast it.
		/// </summary>
		[DispId(0x60020006)]
		object GetFolder { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		[DispId(0x60020007)]
		bool IsLink { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020007)] get; }

		[DispId(0x60020008)]
		bool IsFolder { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020008)] get; }

		[SpecialName]
		void _VtblGap3_4();

		[DispId(0x6002000d)]
		int Size { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6002000d)] get; }

		[DispId(0x6002000e)]
		string Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6002000e)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	[ComImport(), Guid("744129E0-CBE5-11CE-8350-444553540000"), TypeIdentifier()]
	public interface FolderItems : IEnumerable
	{
		[SpecialName]
		void _VtblGap1_4();

		/// <summary>
		/// DispId -4 is the standard COM new-enumerator id, which lets foreach walk the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Name, Path and IsFolder are declared again with new so they take slots in this interface's
	/// own vtable layout.
	/// </summary>
	[ComImport(), Guid("EDC817AA-92B8-11D1-B075-00C04FC33AA5"), TypeIdentifier()]
	[DefaultMember("Name")]
	public interface FolderItem2 : FolderItem
	{
		[SpecialName]
		new void _VtblGap1_2();

		[DispId(0)]
		new string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x60020004)]
		new string Path { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Covers the slots that FolderItem fills with a gap, GetFolder and IsLink, so IsFolder
		/// keeps the same position.
		/// </summary>
		[SpecialName]
		void _VtblGap2_3();

		[DispId(0x60020008)]
		new bool IsFolder { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020008)] get; }
	}

	[ComImport(), Guid("BBCBDE60-C3FF-11CE-8350-444553540000"), TypeIdentifier()]
	[DefaultMember("Title")]
	public interface Folder
	{
		[DispId(0)]
		string Title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[SpecialName]
		void _VtblGap1_3();

		/// <summary>
		/// Returns the contents as a typed interface pointer rather than a variant.
		/// </summary>
		[DispId(0x60020004)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FolderItems Items();
	}
}
