// Stand-in for Unity's WWW: fetches the url for real when made, so that a coroutine's
// "yield return www" finds it done. http(s) goes through HttpClient, file:// is read from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW
	{
		private static readonly HttpClient client = new HttpClient();

		private readonly byte[] bytes = new byte[0];

		/// <summary>
		/// Null on success, else what failed or the status.
		/// </summary>
		public string error { get; private set; }

		/// <summary>
		/// The status line under "STATUS" and the response's headers; empty for a file.
		/// </summary>
		public Dictionary<string, string> responseHeaders { get; private set; }

		public WWW(string url)
		{
			responseHeaders = new Dictionary<string, string>();
			try
			{
				Uri uri = new Uri(url);
				if (uri.IsFile)
				{
					bytes = File.ReadAllBytes(uri.LocalPath);
					return;
				}

				using (HttpResponseMessage response = client.GetAsync(uri).GetAwaiter().GetResult())
				{
					string status = (int)response.StatusCode + " " + response.ReasonPhrase;
					responseHeaders["STATUS"] = "HTTP/" + response.Version + " " + status;
					foreach (KeyValuePair<string, IEnumerable<string>> header in response.Headers.Concat(response.Content.Headers))
						responseHeaders[header.Key] = string.Join(", ", header.Value);

					bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode)
						error = status;
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>
		/// A new Texture on each read, as Unity makes one each time.
		/// </summary>
		public Texture texture
		{
			get { return new Texture(); }
		}
	}
}
