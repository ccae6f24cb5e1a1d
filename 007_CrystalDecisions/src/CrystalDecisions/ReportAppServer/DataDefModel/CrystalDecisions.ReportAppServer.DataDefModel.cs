/*
 * Declares the COM interop interfaces for report data objects: field collections, groups, sorts,
 * tables and table links. Each interface is marked ComImport with a fixed Guid, so the runtime
 * binds it to the native interface with that identifier. Its members must stay in the native
 * vtable order, because managed calls go through those slots. The two collections follow one
 * pattern: an enumerator at DispId -4, the standard new-enum slot, a default indexer at DispId 0,
 * and Count. Groups, sorts and table links refer to ISCRField objects or string lists rather than
 * holding raw values. Warning 1591 is turned off because the public members carry no XML
 * documentation.
 */
#pragma warning disable 1591

namespace CrystalDecisions.ReportAppServer.DataDefModel
{

	/// <summary>
	/// A COM collection of ISCRField items. Inserting or reordering members here shifts every later
	/// vtable slot and breaks calls into the native object.
	/// </summary>
	[System.Runtime.InteropServices.Guid("FD51A72E-3F89-11D3-A682-000000000000"), System.Runtime.InteropServices.ComImport()]
	public interface ISCRFields : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// DispId -4 is the automation new-enumerator slot; the custom marshaler wraps the native
		/// IEnumVARIANT as a managed IEnumerator, which lets foreach walk the collection. The new
		/// modifier hides IEnumerable.GetEnumerator so that this attributed declaration is the one
		/// bound to COM.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=("System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"))]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 makes the indexer the default member, so Index both reads and replaces an item
		/// by position. No range check happens on the managed side; an out-of-range Index fails in
		/// the native object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		ISCRField this[[System.Runtime.InteropServices.In()] int Index]
		{
			[System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(0)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Count uses DispId 1010, the same id that ISCRSorts.Count uses.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1010)]
		int Count
		{
			[System.Runtime.InteropServices.DispId(1010)]
			get;
		}
		/// <summary>
		/// Returns an int for the field named FieldName, which is sent as a BSTR. Locale is
		/// optional in C#: when it is omitted, the compiler writes ceLocaleUserDefault into the
		/// call site, and the native side always receives an explicit value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(15)]
		int Find([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, [System.Runtime.InteropServices.In()] CrFieldDisplayNameTypeEnum DisplayNameType, [System.Runtime.InteropServices.In()] CeLocale Locale = CeLocale.ceLocaleUserDefault);
	}


	/// <summary>
	/// Holds one setting, the ISCRField the group condition is based on; both the getter and the
	/// setter marshal it as a COM interface pointer.
	/// </summary>
	[System.Runtime.InteropServices.Guid("FD51A73C-3F89-11D3-A682-000000000000"), System.Runtime.InteropServices.ComImport()]
	public interface ISCRGroup
	{
		[System.Runtime.InteropServices.DispId(1)]
		ISCRField ConditionField
		{
			[System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
	}


	/// <summary>
	/// Pairs an ISCRField with a CrSortDirectionEnum. The two are independent read-write properties
	/// at DispIds 1 and 2, so changing one leaves the other as it was.
	/// </summary>
	[System.Runtime.InteropServices.Guid("86ACA0B5-3E06-11D3-9169-00902741EE7C"), System.Runtime.InteropServices.ComImport()]
	public interface ISCRSort
	{
		[System.Runtime.InteropServices.DispId(1)]
		ISCRField SortField
		{
			[System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		[System.Runtime.InteropServices.DispId(2)]
		CrSortDirectionEnum Direction
		{
			[System.Runtime.InteropServices.DispId(2)]
			get;
			[System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.In()]
			set;
		}
	}


	/// <summary>
	/// Has the same layout and DispIds as ISCRFields, but holds ISCRSort items and has no Find, so
	/// looking up a sort means walking the indexer up to Count.
	/// </summary>
	[System.Runtime.InteropServices.Guid("C64E46E4-405D-11D3-9169-00902741EE7C"), System.Runtime.InteropServices.ComImport()]
	public interface ISCRSorts : System.Collections.IEnumerable
	{
		
		[System.Runtime.InteropServices.DispId(-4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=("System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"))]
		new System.Collections.IEnumerator GetEnumerator();
		[System.Runtime.InteropServices.DispId(0)]
		ISCRSort this[[System.Runtime.InteropServices.In()] int Index]
		{
			[System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(0)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1010)]
		int Count
		{
			[System.Runtime.InteropServices.DispId(1010)]
			get;
		}
	}


	/// <summary>
	/// Name is marshaled as a BSTR, while DataFields and ConnectionInfo are interface pointers to
	/// other COM objects. Replacing either of those through its setter swaps the whole object, not
	/// single entries in it.
	/// </summary>
	[System.Runtime.InteropServices.Guid("FD51A71F-3F89-11D3-A682-000000000000"), System.Runtime.InteropServices.ComImport()]
	public interface ISCRTable
	{
		[System.Runtime.InteropServices.DispId(1)]
		Fields DataFields
		{
			[System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		[System.Runtime.InteropServices.DispId(2)]
		string Name
		{
			[System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(4)]
		ConnectionInfo ConnectionInfo
		{
			[System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
	}


	/// <summary>
	/// Describes a join between two tables named by alias. SourceFieldNames and TargetFieldNames
	/// are Strings lists for each side, and JoinType holds the CrTableJoinTypeEnum kind. Every
	/// string crosses the boundary as a BSTR.
	/// </summary>
	[System.Runtime.InteropServices.Guid("FD51A723-3F89-11D3-A682-000000000000"), System.Runtime.InteropServices.ComImport()]
	public interface ISCRTableLink
	{
		[System.Runtime.InteropServices.DispId(1)]
		string SourceTableAlias
		{
			[System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(2)]
		string TargetTableAlias
		{
			[System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(3)]
		Strings SourceFieldNames
		{
			[System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(3)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		[System.Runtime.InteropServices.DispId(4)]
		Strings TargetFieldNames
		{
			[System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		[System.Runtime.InteropServices.DispId(5)]
		CrTableJoinTypeEnum JoinType
		{
			[System.Runtime.InteropServices.DispId(5)]
			get;
			[System.Runtime.InteropServices.DispId(5)] [param: System.Runtime.InteropServices.In()]
			set;
		}

	}
}
#pragma warning restore 1591
