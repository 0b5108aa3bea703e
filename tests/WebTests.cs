/*
 * Runs WWW and WWWUtils against a real loopback HTTP server and temporary files. Each instance
 * serves on a free port from a background task, counts requests and answers with the per-path
 * status. Dispose closes the listener, which ends Serve, and deletes the files. IsOk judges HTTP
 * by its status line and files by their JSON body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Example;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Utils;

namespace Game.Tests
{
	/// <summary>
	/// Against a loopback HTTP server that answers each path with its status (200 unless set)
	/// and the body "body of" the path, and against temporary files.
	/// </summary>
	public class WebTests : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, int> statuses = new Dictionary<string, int>();
		private readonly List<string> files = new List<string>();
		private readonly string root = "http://127.0.0.1:" + FreePort() + "/";
		private int requests;

		public WebTests()
		{
			listener.Prefixes.Add(root);
			listener.Start();
			Task.Run(Serve);
		}

		public void Dispose()
		{
			listener.Close();
			files.ForEach(File.Delete);
		}

		private static int FreePort()
		{
			// Port 0 lets the system pick a free port; the probe is stopped so that the listener
			// can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private async Task Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				Interlocked.Increment(ref requests);
				string path = context.Request.Url.AbsolutePath.Trim('/');
				int status;
				context.Response.StatusCode = statuses.TryGetValue(path, out status) ? status : 200;
				// A 204 response carries no body, so none is written.
				if (context.Response.StatusCode != 204)
				{
					byte[] body = Encoding.UTF8.GetBytes("body of " + path);
					context.Response.OutputStream.Write(body, 0, body.Length);
				}
				context.Response.Close();
			}
		}

		private string FileUrl(string content)
		{
			string path = Path.GetTempFileName();
			files.Add(path);
			File.WriteAllText(path, content);
			return new Uri(path).AbsoluteUri;
		}

		[Theory]
		[InlineData(200, true)]
		[InlineData(204, true)]
		[InlineData(404, false)]
		public void StatusLineTellsAGoodResponse(int status, bool ok)
		{
			statuses["page"] = status;

			Assert.Equal(ok, new WWW(root + "page").IsOk());
		}

		/// <summary>
		/// "Status": "OK" passes despite the capitals, a null status with message ok passes, and an
		/// array or empty text fails.
		/// </summary>
		[Theory]
		[InlineData("{\"Status\": \"OK\"}", true)]
		[InlineData("{\"status\": null, \"message\": \"ok\"}", true)]
		[InlineData("{\"message\": \"ok\"}", true)]
		[InlineData("{\"status\": \"error\"}", false)]
		[InlineData("[\"ok\"]", false)]
		[InlineData("", false)]
		public void WithoutStatusLineTheBodyTellsAGoodResponse(string body, bool ok)
		{
			Assert.Equal(ok, new WWW(FileUrl(body)).IsOk());
		}

		[Fact]
		public void ImageIsLoadedOnceThenCalledBackFromTheCache()
		{
			string url = root + "image.png";
			List<Texture> got = new List<Texture>();

			Program.RunCoroutine(WWWUtils.LoadImageEnumerator(url, got.Add));
			Assert.Single(got);
			Assert.True(WWWUtils.isImageLoaded(url));

			// Stepped only once: the cached image is called back at the first step, and it is the
			// same Texture although the stub makes a new one per read, with no second request.
			WWWUtils.LoadImageEnumerator(url, got.Add).MoveNext();
			Assert.Equal(2, got.Count);
			Assert.Same(got[0], got[1]);
			Assert.Equal(1, requests);
		}

		[Fact]
		public void FailedImageIsNeitherCalledBackNorCached()
		{
			string url = root + "image.png";
			List<Texture> got = new List<Texture>();

			// A 404 is neither called back nor cached, so once the status turns to 200, a second
			// request loads the image.
			statuses["image.png"] = 404;
			Program.RunCoroutine(WWWUtils.LoadImageEnumerator(url, got.Add));
			Assert.Empty(got);
			Assert.False(WWWUtils.isImageLoaded(url));

			statuses["image.png"] = 200;
			Program.RunCoroutine(WWWUtils.LoadImageEnumerator(url, got.Add));
			Assert.Single(got);
			Assert.Equal(2, requests);
		}

		[Fact]
		public void TextIsCalledBackOnGoodResponsesOnly()
		{
			string okFile = FileUrl("{\"status\": \"ok\"}");
			List<string> got = new List<string>();

			statuses["missing"] = 404;
			// A 200 page, a good file, a 404 page and an error file; only the first two reach the
			// callback, in that order.
			foreach (string url in new[] { root + "text", okFile, root + "missing", FileUrl("{\"status\": \"error\"}") })
				Program.RunCoroutine(WWWUtils.LoadTextEnumerator(url, got.Add));

			Assert.Equal(new[] { "body of text", "{\"status\": \"ok\"}" }, got);
		}

		[Fact]
		public void TextWithoutCallbackMakesNoRequest()
		{
			// With a null callback, no request is made at all.
			Program.RunCoroutine(WWWUtils.LoadTextEnumerator(root + "text", null));

			Assert.Equal(0, requests);
		}
	}
}
