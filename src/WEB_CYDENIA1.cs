using System;
using wr_Lib1.Numeric;
using System.Runtime.InteropServices;

namespace WebLookup
{
	/// <summary>
	/// WEB_CYDENIA1 : name lookup at a web page, split into rows and cells<br />
	/// <br />
	/// Example :<br />
	/// using System;<br />
	/// using WebLookup;<br />
	/// <br />
	/// namespace Test_WEBKPRU1<br />
	/// {<br />
	/// 	class Class1<br />
	///		{<br />
	/// 		[STAThread]<br />
	/// 		static void Main(string[] args)<br />
	///  		{<br />
	/// 			string url = "http://203.0.113.10";<br />
	/// 			string aKey = "502015, 502026, 502035, 601013";<br />
	/// 			WEB_CYDENIA1 oWeb = new WEB_CYDENIA1();<br />
	/// 			for(int i=0; i&lt;=oWeb.Find2(url,aKey); i++)<br />
	/// 			{<br />
	///				Console.WriteLine(oWeb.GetRow(i));<br />
	///		}<br />
	/// Console.ReadLine();<br />
	/// 	 	}<br />
	///		}<br />
	/// }
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("50730DFD-8516-4BC1-9ECA-9F8CB649F0A8"), ProgId("iWEB_CYDENIA1")]
	public class WEB_CYDENIA1:INameLookup
	{
		/// <summary>
		/// Holds the rows from the most recent lookup or tag strip, and every such call replaces
		/// them. It starts empty, so GetRow returns "" before any lookup.
		/// </summary>
		private string[] aDatas = new string[0];

		/// <summary>
		/// Find1 : looks up cKey and keeps the rows<br />
		/// </summary>
		/// <param name="url">char</param>
		/// <param name="cKey">char</param>
		/// <returns>char</returns>
		public string Find1(string url, string cKey)
		{
			string cHtml = "";

			WebLookup.wr_WEB1 oW1 = new WebLookup.wr_WEB1();
			cHtml = oW1.WebPost1(url,cKey);

			// Each row ends with "~", so the split leaves an empty last element.
			aDatas = cHtml.Split('~');
			return cHtml;
		}
		/// <summary>
		/// Find2 : looks up cKey and returns the last row index<br />
		/// </summary>
		/// <param name="url">char</param>
		/// <param name="cKey">char</param>
		/// <returns>int</returns>
		public int Find2(string url, string cKey)
		{
			int nR = 0;

			string cHtml = "";
			WebLookup.wr_WEB1 oW1 = new WebLookup.wr_WEB1();
			cHtml = oW1.WebPost1(url,cKey);
			
			aDatas = cHtml.Split('~');

			// The trailing empty element is counted. Two rows give three elements and return 2,
			// and an empty result gives one element and returns 0.
			nR = aDatas.Length-1;
			return nR;
		}
		/// <summary>
		/// GetRow : returns the row nRow, or "" if there is none<br />
		/// </summary>
		/// <param name="nRow">int</param>
		/// <returns>char</returns>
		public string GetRow(int nRow)
		{
			string cR = "";			
 			try
			{
				// Indexes out of range give "" instead of throwing.
				if(!(nRow <= -1 || nRow >= this.aDatas.Length))
				{
					cR = this.aDatas[nRow];
				}
			}catch
			{
			}
			return cR;
		}
		/// <summary>
		/// GetCell : returns column nCol of row nRow, or "" if there is none<br />
		/// </summary>
		/// <param name="nRow">int</param>
		/// <param name="nCol">int</param>
		/// <returns>char</returns>
		public string GetCell(int nRow, int nCol)
		{
			string cC = "";
			string cRow = this.GetRow(nRow);
			// Every field ends with ",", so a six-field row splits into seven cells, the last one
			// empty.
			string[] aCol = cRow.Split(',');
			try
			{
				if(!(nCol <= -1 || nCol >= aCol.Length))
				{
					cC = aCol[nCol];
				}
			}catch
			{
			}
			return cC;
		}
		/// <summary>
		/// DeleteTag1 : strips the tags from cHtml and keeps the rows<br />
		/// </summary>
		/// <param name="cHtml">string</param>
		/// <param name="cKey">string</param>
		/// <returns>string</returns>
		public string DeleteTag1(string cHtml, string cKey)
		{
			string cR;

			WebLookup.wr_WEB1 oW1 = new WebLookup.wr_WEB1();
			cR = oW1.DeleteTag(cHtml,cKey);

			aDatas = cR.Split('~');
			
			return cR;
		}
		/// <summary>
		/// DeleteTag2 : strips the tags from cHtml and returns the last row index<br />
		/// </summary>
		/// <param name="cHtml">string</param>
		/// <param name="cKey">string</param>
		/// <returns>int</returns>
		public int DeleteTag2(string cHtml, string cKey)
		{
			int nR = 0;
			string cRs;
			
			WebLookup.wr_WEB1 oW1 = new WebLookup.wr_WEB1();
			cRs = oW1.DeleteTag(cHtml,cKey);

			aDatas = cRs.Split('~');
			// This is the same count as Find2, so the last index includes the empty element after
			// the final "~".
			nR = aDatas.Length-1;
			
			return nR;
		}
	}
}
