// Stand-in for the leaderboard server: an HTTP listener on 127.0.0.1 and the port it is given. It
// records the name and score of each request that carries them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

public class ScoreServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public readonly List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>>();

	public ScoreServer(int port)
	{
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(Serve);
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			string name = context.Request.QueryString["name"], score = context.Request.QueryString["score"];
			lock (scores)
				if (name != null && score != null) scores.Add(new KeyValuePair<string, int>(name, int.Parse(score)));
			context.Response.Close();
		}
	}

	public void Dispose() { listener.Close(); }
}
