using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BestHTTP;
using Xunit;

public class NetworkHttpTests
{
	private static void PumpUntil(Func<bool> done, int seconds)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(seconds);
		while (!done() && DateTime.UtcNow < end)
		{
			HTTPManager.OnUpdate();
			Thread.Sleep(10);
		}
	}

	[Fact]
	public void TheCallbackRunsOnceOnThePumpingThreadWithAnyHttpStatus()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			int calls = 0, thread = -1;
			HTTPRequest finished = null;
			HTTPResponse response = null;
			HTTPRequest request = new HTTPRequest(new Uri("http://127.0.0.1:" + server.Port + "/nothing/here"), (req, res) =>
			{
				calls++;
				thread = Environment.CurrentManagedThreadId;
				finished = req;
				response = res;
			});
			request.Send();

			Thread.Sleep(500);
			Assert.Equal(0, calls);
			PumpUntil(() => calls > 0, 10);
			HTTPManager.OnUpdate();

			Assert.Equal(1, calls);
			Assert.Equal(Environment.CurrentManagedThreadId, thread);
			Assert.Same(request, finished);
			Assert.Equal(HTTPRequestStates.Finished, request.State);
			Assert.Equal(404, response.StatusCode);
		}
	}

	[Fact]
	public void ASilentServerTimesOutAfterTheTimeoutRaisedInFlightAndAClosedPortIsAnError()
	{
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

			PumpUntil(() => state != null, 10);
			Assert.Equal(HTTPRequestStates.TimedOut, state);
			Assert.True(DateTime.UtcNow - sent >= TimeSpan.FromSeconds(1.2));

			silent.Stop();
			HTTPRequest refused = new HTTPRequest(new Uri("http://127.0.0.1:" + port + "/"), (req, res) => state = req.State);
			state = null;
			refused.Send();
			PumpUntil(() => state != null, 10);
			Assert.Equal(HTTPRequestStates.Error, state);
			Assert.NotNull(refused.Exception);
		}
		finally
		{
			silent.Stop();
		}
	}
}
