// Stand-in for Unity's WWW: a real HTTP GET of its address, started at once. error is null on success and says
// what failed otherwise (no answer, or a status other than success); text is the body. Reading either waits for
// the answer. EscapeURL and UnEscapeURL are form-style escaping, so a stored name comes back unchanged.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly Task<(string text, string error)> answer;

		public WWW(string url)
		{
			answer = Task.Run(() => Get(url));
		}

		static (string, string) Get(string url)
		{
			try
			{
				using (HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Get, url)))
				{
					if (!response.IsSuccessStatusCode) return (string.Empty, (int)response.StatusCode + " " + response.ReasonPhrase);
					using (StreamReader body = new StreamReader(response.Content.ReadAsStream()))
						return (body.ReadToEnd(), null);
				}
			}
			catch (Exception e)
			{
				return (string.Empty, e.Message);
			}
		}

		public string text { get { return answer.Result.text; } }
		public string error { get { return answer.Result.error; } }

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
		public static string UnEscapeURL(string s) { return WebUtility.UrlDecode(s); }
	}
}
