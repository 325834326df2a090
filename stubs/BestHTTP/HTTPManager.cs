// Stand-in for the HTTP client library (not the library): requests finish on worker threads and
// wait here until OnUpdate runs their callbacks on the frame loop's thread. As the library does, a
// hidden updater object (made at the first Send, made again once destroyed) calls OnUpdate every frame.
using System.Collections.Concurrent;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.StandIn;

namespace BestHTTP
{
	public static class HTTPManager
	{
		private static readonly List<HTTPRequest> s_InFlight = new List<HTTPRequest>();
		private static readonly ConcurrentQueue<KeyValuePair<HTTPRequest, HTTPResponse>> s_Done = new ConcurrentQueue<KeyValuePair<HTTPRequest, HTTPResponse>>();
		private static GameObject s_Updater;
		// Requests sent before the last Player.Reset are dropped with the scene that sent them.
		private static int s_Generation;

		static HTTPManager()
		{
			Player.Resetting += () =>
			{
				lock (s_InFlight)
				{
					s_Generation++;
					s_InFlight.Clear();
				}
				s_Done.Clear();
			};
		}

		/// <summary>Once per frame: progress for requests in flight, then the callback of each
		/// request finished since the last call, in the order they finished.</summary>
		internal static void OnUpdate()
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

		internal static int Started(HTTPRequest request)
		{
			if (s_Updater == null)
			{
				s_Updater = new GameObject("HTTP Update Delegator");
				s_Updater.AddComponent<UpdateDelegator>();
				Object.DontDestroyOnLoad(s_Updater);
			}
			lock (s_InFlight)
			{
				s_InFlight.Add(request);
				return s_Generation;
			}
		}

		internal static void Finished(HTTPRequest request, HTTPResponse response, int generation)
		{
			lock (s_InFlight)
			{
				if (generation != s_Generation)
				{
					return;
				}
				s_InFlight.Remove(request);
				s_Done.Enqueue(new KeyValuePair<HTTPRequest, HTTPResponse>(request, response));
			}
		}

		private sealed class UpdateDelegator : MonoBehaviour
		{
			private void Update()
			{
				OnUpdate();
			}
		}
	}
}
