// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// WWW: reads file:// and http(s):// for real. The request completes in the constructor, so a coroutine that
// yields it resumes on the next frame.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		byte[] data = new byte[0];

		public string url { get; private set; }
		public bool isDone { get; private set; }
		public string error { get; private set; }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(data); return t; } }

		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, byte[] postData)
		{
			this.url = url;
			try
			{
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					string file = Uri.UnescapeDataString(url.Substring("file://".Length));
					data = File.ReadAllBytes(file);
				}
				else
				{
					HttpResponseMessage response = postData == null
						? client.GetAsync(url).GetAwaiter().GetResult()
						: client.PostAsync(url, new ByteArrayContent(postData)).GetAwaiter().GetResult();
					data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			isDone = true;
		}

		public void Dispose() { }
	}
}
