/*
 * Declares the late-bound COM dispatch interface for the lookup and tag-stripping calls; each
 * DispId is the fixed number that COM clients use to reach that member.
 */
using System;
using System.Runtime.InteropServices;

namespace WebLookup
{
	/// <summary>
	/// INameLookup : Interface
	/// </summary>
	[Guid("0DDE615C-BB64-446D-83BF-5C8AE473E39D"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface INameLookup
	{
		[DispId(1)]
		string Find1(string url, string cKey);
		[DispId(2)]
		int Find2(string url, string cKey);
		[DispId(3)]
		string GetRow(int nRow);
		[DispId(4)]
		string GetCell(int nRow, int nCol);
		[DispId(5)]
		string DeleteTag1(string cHtml, string cKey);
		[DispId(6)]
		int DeleteTag2(string cHtml, string cKey);
	}
}
