// Stand-in for the HTTP client library (not the library): one request over System.Net.Http, whose
// callback is delivered on the frame loop's thread (HTTPManager.OnUpdate, called every frame).
using System;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
	/// <summary>
	/// Runs the request on a worker task through HttpClient and checks the whole-request limit
	/// about every 50 ms, so raising Timeout mid-flight takes effect; HTTPManager then delivers the
	/// progress and the result on the frame loop. Only GET and POST exist in this stub, while the
	/// library's enum also has Head, Put, Delete, Patch and more.
	/// </summary>
	public enum HTTPMethods { Get, Post }

	/// <summary>
	/// This stub has no Initial, Queued or Processing state, so State reads Finished before and
	/// during the request, where the library would report Initial or Processing.
	/// </summary>
	public enum HTTPRequestStates { Finished, Error, Aborted, ConnectionTimedOut, TimedOut }

	public class HTTPResponse
	{
		public int StatusCode { get; internal set; }
		public string Message { get; internal set; }
		public byte[] Data { get; internal set; }
	}

	public class HTTPRequest
	{
		private readonly Uri m_Uri;
		private readonly Action<HTTPRequest, HTTPResponse> m_Callback;
		private readonly HttpRequestMessage m_Message = new HttpRequestMessage();
		private long m_TimeoutTicks = TimeSpan.FromSeconds(60).Ticks;
		private long m_Downloaded, m_Length, m_Reported = -1;
		private volatile bool m_ConnectTimedOut;
		private int m_Generation;

		public HTTPRequest(Uri uri, Action<HTTPRequest, HTTPResponse> callback)
		{
			m_Uri = uri;
			m_Callback = callback;
		}

		public HTTPMethods MethodType { get; set; }
		public byte[] RawData { get; set; }
		public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(20);
		/// <summary>Whole-request limit, counted from Send; it may be raised while the request is in flight.</summary>
		public TimeSpan Timeout
		{
			get { return new TimeSpan(Interlocked.Read(ref m_TimeoutTicks)); }
			set { Interlocked.Exchange(ref m_TimeoutTicks, value.Ticks); }
		}
		/// <summary>Called on the frame loop's thread with the bytes read so far and the body's length (0 if unknown).</summary>
		public Action<HTTPRequest, long, long> OnProgress;
		public HTTPRequestStates State { get; private set; }
		public Exception Exception { get; private set; }

		public void SetHeader(string name, string value)
		{
			m_Message.Headers.Remove(name);
			m_Message.Headers.TryAddWithoutValidation(name, value);
		}

		public void Send()
		{
			m_Generation = HTTPManager.Started(this);
			Task.Run(Run);
		}

		private async Task Run()
		{
			HTTPResponse response = null;
			using var abort = new CancellationTokenSource();
			var handler = new SocketsHttpHandler { ConnectCallback = Connect, UseCookies = false, AutomaticDecompression = System.Net.DecompressionMethods.None };
			using var client = new HttpClient(handler) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
			DateTime start = DateTime.UtcNow;
			Task<HTTPResponse> work = Fetch(client, abort.Token);
			try
			{
				while (!work.IsCompleted)
				{
					TimeSpan left = start + Timeout - DateTime.UtcNow;
					if (left <= TimeSpan.Zero)
					{
						abort.Cancel();
						State = HTTPRequestStates.TimedOut;
						break;
					}
					await Task.WhenAny(work, Task.Delay(left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50)));
				}
				response = await work;
				State = HTTPRequestStates.Finished;
			}
			catch (Exception ex)
			{
				if (State != HTTPRequestStates.TimedOut)
				{
					State = m_ConnectTimedOut ? HTTPRequestStates.ConnectionTimedOut : HTTPRequestStates.Error;
					Exception = ex;
				}
			}
			HTTPManager.Finished(this, response, m_Generation);
		}

		private async Task<HTTPResponse> Fetch(HttpClient client, CancellationToken token)
		{
			m_Message.Method = MethodType == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get;
			m_Message.RequestUri = m_Uri;
			if (RawData != null)
			{
				m_Message.Content = new ByteArrayContent(RawData);
			}
			using HttpResponseMessage reply = await client.SendAsync(m_Message, HttpCompletionOption.ResponseHeadersRead, token);
			Interlocked.Exchange(ref m_Length, reply.Content.Headers.ContentLength ?? 0);
			var body = new MemoryStream();
			using (Stream stream = await reply.Content.ReadAsStreamAsync(token))
			{
				byte[] buffer = new byte[16384];
				int read;
				while ((read = await stream.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
				{
					body.Write(buffer, 0, read);
					Interlocked.Add(ref m_Downloaded, read);
				}
			}
			return new HTTPResponse { StatusCode = (int)reply.StatusCode, Message = reply.ReasonPhrase, Data = body.ToArray() };
		}

		private async ValueTask<Stream> Connect(SocketsHttpConnectionContext context, CancellationToken token)
		{
			var socket = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
			using var limit = CancellationTokenSource.CreateLinkedTokenSource(token);
			limit.CancelAfter(ConnectTimeout);
			try
			{
				await socket.ConnectAsync(context.DnsEndPoint, limit.Token);
				return new NetworkStream(socket, true);
			}
			catch
			{
				m_ConnectTimedOut = limit.IsCancellationRequested && !token.IsCancellationRequested;
				socket.Dispose();
				throw;
			}
		}

		internal void ReportProgress()
		{
			long downloaded = Interlocked.Read(ref m_Downloaded);
			if (OnProgress != null && downloaded != m_Reported)
			{
				m_Reported = downloaded;
				OnProgress(this, downloaded, Interlocked.Read(ref m_Length));
			}
		}

		internal void Deliver(HTTPResponse response)
		{
			ReportProgress();
			m_Callback?.Invoke(this, response);
		}
	}
}
