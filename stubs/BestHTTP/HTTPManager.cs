// Stand-in for the HTTP client library (not the library): requests finish on worker threads and
// wait here until the frame loop calls OnUpdate, which runs their callbacks on its own thread.
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace BestHTTP
{
	public static class HTTPManager
	{
		private static readonly List<HTTPRequest> s_InFlight = new List<HTTPRequest>();
		private static readonly ConcurrentQueue<KeyValuePair<HTTPRequest, HTTPResponse>> s_Done = new ConcurrentQueue<KeyValuePair<HTTPRequest, HTTPResponse>>();

		/// <summary>The frame loop calls this once per frame: progress for requests in flight, then
		/// the callback of each request finished since the last call, in the order they finished.</summary>
		public static void OnUpdate()
		{
			HTTPRequest[] inFlight;
			lock (s_InFlight)
			{
				inFlight = s_InFlight.ToArray();
			}
			foreach (HTTPRequest request in inFlight)
			{
				request.ReportProgress();
			}
			while (s_Done.TryDequeue(out var done))
			{
				done.Key.Deliver(done.Value);
			}
		}

		internal static void Started(HTTPRequest request)
		{
			lock (s_InFlight)
			{
				s_InFlight.Add(request);
			}
		}

		internal static void Finished(HTTPRequest request, HTTPResponse response)
		{
			lock (s_InFlight)
			{
				s_InFlight.Remove(request);
			}
			s_Done.Enqueue(new KeyValuePair<HTTPRequest, HTTPResponse>(request, response));
		}
	}
}
