// Stand-in for Unity's WWW and WWWForm: real HTTP through HttpClient, with error set when it fails. When the
// setting GAME_SERVER_DIR names a folder, the game's own servers are answered from it by the URL's path
// (GET: the file, else an error; POST: the form is appended to the file and "ok" returned).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
		}
	}

	public sealed class WWW : YieldInstruction
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<(byte[] body, string error)> request;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			string dir = Environment.GetEnvironmentVariable("GAME_SERVER_DIR");
			request = !string.IsNullOrEmpty(dir) && Uri.TryCreate(url, UriKind.Absolute, out Uri uri) && uri.Scheme.StartsWith("http")
				? Task.FromResult(FromFolder(dir, uri, form))
				: Fetch(url, form);
		}

		public string url { get; private set; }

		public string error
		{
			get { return Finish().error; }
		}

		public byte[] bytes
		{
			get { return Finish().body ?? new byte[0]; }
		}

		public string text
		{
			get { return System.Text.Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture
		{
			get { return new Texture2D { name = url }; }
		}

		internal (byte[] body, string error) Finish()
		{
			return request.GetAwaiter().GetResult();
		}

		static (byte[], string) FromFolder(string dir, Uri uri, WWWForm form)
		{
			string file = Path.Combine(dir, uri.AbsolutePath.TrimStart('/'));
			if (form != null)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.AppendAllText(file, string.Join("&", form.fields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value))) + "\n");
				return (System.Text.Encoding.UTF8.GetBytes("ok"), null);
			}
			return File.Exists(file) ? (File.ReadAllBytes(file), null) : (null, "404 Not Found");
		}

		static async Task<(byte[], string)> Fetch(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = form == null
					? await client.GetAsync(url)
					: await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				byte[] body = await response.Content.ReadAsByteArrayAsync();
				return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
			}
			catch (Exception e)
			{
				return (null, e.Message);
			}
		}
	}
}
