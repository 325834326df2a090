using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BestHTTP;
using UnityEngine.StandIn;
using Xunit;

// The client's callbacks come on the frame loop, with no call from the game or the host.
public class NetworkHttpTests
{
	private static void StepUntil(Func<bool> done, int seconds)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(seconds);
		while (!done() && DateTime.UtcNow < end)
		{
			Player.Step(0.01f);
			Thread.Sleep(10);
		}
	}

	[Fact]
	public void TheCallbackRunsOnceOnTheFrameLoopWithAnyHttpStatusAlsoAfterAReset()
	{
		Player.Reset();
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			int calls = 0, thread = -1;
			HTTPRequest finished = null;
			HTTPResponse response = null;
			Uri uri = new Uri("http://127.0.0.1:" + server.Port + "/nothing/here");
			HTTPRequest request = new HTTPRequest(uri, (req, res) =>
			{
				calls++;
				thread = Environment.CurrentManagedThreadId;
				finished = req;
				response = res;
			});
			request.Send();

			Thread.Sleep(500);
			Assert.Equal(0, calls);
			StepUntil(() => calls > 0, 10);
			Player.Step(0.01f);

			Assert.Equal(1, calls);
			Assert.Equal(Environment.CurrentManagedThreadId, thread);
			Assert.Same(request, finished);
			Assert.Equal(HTTPRequestStates.Finished, request.State);
			Assert.Equal(404, response.StatusCode);

			// the reset destroyed the updater object: the next request makes another
			Player.Reset();
			new HTTPRequest(uri, (req, res) => calls++).Send();
			StepUntil(() => calls > 1, 10);
			Assert.Equal(2, calls);
		}
	}

	[Fact]
	public void ASilentServerTimesOutAfterTheTimeoutRaisedInFlightAndAClosedPortIsAnError()
	{
		Player.Reset();
		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		try
		{
			int port = ((IPEndPoint)silent.LocalEndpoint).Port;
			HTTPRequestStates? state = null;
			HTTPRequest request = new HTTPRequest(new Uri("http://127.0.0.1:" + port + "/"), (req, res) => state = req.State);
			request.MethodType = HTTPMethods.Post;
			request.RawData = new byte[] { 1, 2, 3 };
			request.Timeout = TimeSpan.FromMilliseconds(300);
			DateTime sent = DateTime.UtcNow;
			request.Send();
			request.Timeout += TimeSpan.FromSeconds(1);

			StepUntil(() => state != null, 10);
			Assert.Equal(HTTPRequestStates.TimedOut, state);
			Assert.True(DateTime.UtcNow - sent >= TimeSpan.FromSeconds(1.2));

			silent.Stop();
			HTTPRequest refused = new HTTPRequest(new Uri("http://127.0.0.1:" + port + "/"), (req, res) => state = req.State);
			state = null;
			refused.Send();
			StepUntil(() => state != null, 10);
			Assert.Equal(HTTPRequestStates.Error, state);
			Assert.NotNull(refused.Exception);
		}
		finally
		{
			silent.Stop();
		}
	}
}
