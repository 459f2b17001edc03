using System.IO;
using System.Net.Http;
using System.Text;

namespace WebAccess
{
	/// <summary>
	/// wr_WebClient : posts form data to a web page and returns the reply as UTF-8 text; throws if the request fails
	/// </summary>
	class wr_WebClient
	{
		/// <summary>
		/// One client shared by all calls, so connections are reused rather than opened per
		/// request.
		/// </summary>
		private static readonly HttpClient oHttp = new HttpClient();

		public string WebPost1(string url, string cData)
		{
			using HttpRequestMessage oReq = new HttpRequestMessage(HttpMethod.Post, url);
			oReq.Content = new StringContent(cData, Encoding.UTF8, "application/x-www-form-urlencoded");
			using HttpResponseMessage oRes = oHttp.Send(oReq);
			// A non-success status throws HttpRequestException before the body is read.
			oRes.EnsureSuccessStatusCode();
			using StreamReader oSR = new StreamReader(oRes.Content.ReadAsStream(), Encoding.UTF8);
			return oSR.ReadToEnd();
		}
	}
}
