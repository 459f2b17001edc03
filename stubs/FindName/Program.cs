// Stand-in for find-name.asp, the student register's page that WEB_CYDENIA1 looks names up on,
// which can't be reached here: it serves POST /work1/find-name.asp on a localhost prefix from students.csv.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace FindName
{
	public class Program
	{
		static void Main(string[] args)
		{
			Start(args[0]);
			Console.WriteLine("find-name.asp at " + args[0] + "work1/find-name.asp");
			Thread.Sleep(Timeout.Infinite);
		}
		/// <summary>
		/// Start : serves find-name.asp at cPrefix (for example http://localhost:8080/) until the listener stops
		/// </summary>
		public static HttpListener Start(string cPrefix)
		{
			string[] aStudents = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "students.csv"));
			HttpListener oL = new HttpListener();
			oL.Prefixes.Add(cPrefix);
			oL.Start();
			new Thread(() =>
			{
				while(oL.IsListening)
				{
					try
					{
						Answer(oL.GetContext(), aStudents);
					}catch
					{
					}
				}
			}) { IsBackground = true }.Start();
			return oL;
		}
		static void Answer(HttpListenerContext oC, string[] aStudents)
		{
			string cR = "";
			if(oC.Request.HttpMethod == "POST" && oC.Request.Url.AbsolutePath == "/work1/find-name.asp")
			{
				string cBody = new StreamReader(oC.Request.InputStream, Encoding.UTF8).ReadToEnd();
				string[] aKeys = (HttpUtility.ParseQueryString(cBody)["csql"] ?? "").Split(',');
				cR = "OK :<html><body><h3>ค้นชื่อนักศึกษา</h3>";
				foreach(string cStudent in aStudents)
				{
					foreach(string cKey in aKeys)
					{
						if(cKey.Trim().Length > 0 && cStudent.StartsWith(cKey.Trim()))
						{
							cR = cR + cStudent + "</br>";
							break;
						}
					}
				}
				cR = cR + "</body></html>";
			}else
			{
				oC.Response.StatusCode = 404;
			}
			byte[] aBytes = Encoding.UTF8.GetBytes(cR);
			oC.Response.OutputStream.Write(aBytes, 0, aBytes.Length);
			oC.Response.Close();
		}
	}
}
