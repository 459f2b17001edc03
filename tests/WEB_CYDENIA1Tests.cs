/*
 * Checks WEB_CYDENIA1 against a fixed results page and against the find-name.asp stub, which every
 * test reaches through one url that is started once. The page tests pin down the row text: tags,
 * spaces and &nbsp are dropped, each cell ends with a comma, each row ends with ~, and the
 * two-cell 502035 row is left out. Rows and cells past the end read as empty strings.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Xunit;

namespace WebLookup.Tests
{
	public class WEB_CYDENIA1Tests
	{
		const string cPage = "<html><body><h2>ค้นชื่อนักศึกษา</h2><table>"
			+ "<tr><td><font color=Red>502015001</font>,&nbspนาย, สมชาย, ใจดี, เคมี, 12/05/2531</br></td></tr>"
			+ "<tr><td>502015002, นางสาว, สมหญิง, รักเรียน, เคมี, 03/11/2531</br></td></tr>"
			+ "<tr><td>502035, ไม่พบ</br></td></tr></table></body></html>";
		const string cRow0 = "502015001,นาย,สมชาย,ใจดี,เคมี,12/05/2531,";
		const string cRow1 = "502015002,นางสาว,สมหญิง,รักเรียน,เคมี,03/11/2531,";

		static readonly string url = StartStub();

		static string StartStub()
		{
			// Binding to port 0 makes the system pick a free loopback port, which is released
			// again so the stub can listen there.
			TcpListener oT = new TcpListener(IPAddress.Loopback, 0);
			oT.Start();
			int nPort = ((IPEndPoint)oT.LocalEndpoint).Port;
			oT.Stop();
			FindName.Program.Start("http://localhost:" + nPort + "/");
			return "http://localhost:" + nPort;
		}

		[Fact]
		public void DeleteTag1_KeepsRowsOfSixCells()
		{
			WEB_CYDENIA1 oWeb = new WEB_CYDENIA1();
			Assert.Equal(cRow0 + "~" + cRow1 + "~", oWeb.DeleteTag1(cPage, "502015"));
			Assert.Equal(cRow1, oWeb.GetRow(1));
			Assert.Equal("", oWeb.GetRow(3));
		}

		[Fact]
		public void DeleteTag2_ReturnsRowCount()
		{
			WEB_CYDENIA1 oWeb = new WEB_CYDENIA1();
			Assert.Equal(2, oWeb.DeleteTag2(cPage, "502015"));
			Assert.Equal("นาย", oWeb.GetCell(0, 1));
			Assert.Equal("", oWeb.GetCell(0, 7));
		}

		[Fact]
		public void Find2_ReadsRowsOfTwoKeys()
		{
			WEB_CYDENIA1 oWeb = new WEB_CYDENIA1();
			// The stub returns the student lines that start with either key, which gives three
			// rows here.
			Assert.Equal(3, oWeb.Find2(url, "502015, 601013"));
			Assert.Equal("601013001", oWeb.GetCell(2, 0));
			Assert.Equal("สมหญิง", oWeb.GetCell(1, 2));
		}

		[Fact]
		public void Find1_ReturnsRowsText()
		{
			Assert.Equal("502026001,นาย,ประเสริฐ,มั่นคง,คณิตศาสตร์,21/01/2532,~", new WEB_CYDENIA1().Find1(url, "502026, 502035"));
		}

		[Fact]
		public void Find_FailedRequestThrows()
		{
			WEB_CYDENIA1 oWeb = new WEB_CYDENIA1();
			Assert.Throws<HttpRequestException>(() => oWeb.Find1(url + "/none", "502015"));
			Assert.Throws<HttpRequestException>(() => oWeb.Find2(url + "/none", "502015"));
		}
	}
}
