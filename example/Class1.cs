/*
 * Looks up the second argument on the page at the first, and prints the rows it reads.
 */
using System;
using WebLookup;

namespace Test_WEBKPRU1
{
	class Class1
	{
		[STAThread]
		static void Main(string[] args)
		{
			string url = args[0];
			string aKey = args[1];
			WEB_CYDENIA1 oWeb = new WEB_CYDENIA1();
			for(int i=0; i<=oWeb.Find2(url,aKey); i++)
			{
				Console.WriteLine(oWeb.GetRow(i));
			}
		}
	}
}
