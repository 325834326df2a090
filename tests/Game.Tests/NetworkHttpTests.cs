using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

// The failures ProtocolBase maps before the caller hears of them.
public class NetworkHttpTests
{
	private static string Message(GLEnum.MessageStringType type)
	{
		return GL.Inst.LocalStringMgr.GetMessageString(type);
	}

	private static CommonCBData AskQuestList()
	{
		return NetworkGame.Send<CommonCBData>((net, cb) => net.QuestList(cb));
	}

	[Fact]
	public void A500AnUnreachableServerAndATimeoutAreEach99WithTheirOwnMessage()
	{
		string url;
		using (HttpListener failing = NetworkGame.Answering(500, new byte[0], out url))
		{
			NetworkGame.Start(url);
			CommonCBData reply = AskQuestList();
			Assert.Equal(99, reply.ResCode);
			Assert.Equal(Message(GLEnum.MessageStringType.NTMSG_ErrorServer), reply.ResMessage);
		}

		NetworkGame.Start("http://127.0.0.1:" + NetworkGame.FreePort() + GameServer.PATH);
		CommonCBData unreachable = AskQuestList();
		Assert.Equal(99, unreachable.ResCode);
		Assert.Equal(Message(GLEnum.MessageStringType.NTMSG_ErrorNetwork), unreachable.ResMessage);

		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		try
		{
			NetworkGame.Start("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + GameServer.PATH);
			((HttpNetworkManager)GL.Inst.HttpNetMgr).RequestTimeout = 1;
			CommonCBData timedOut = AskQuestList();
			Assert.Equal(99, timedOut.ResCode);
			Assert.Equal(Message(GLEnum.MessageStringType.NTMSG_ErrorTimeout), timedOut.ResMessage);
		}
		finally
		{
			silent.Stop();
		}
	}

	[Fact]
	public void AnOldClientHearsCode2WithTheMarketAndAReplyThatDoesNotDecryptIs99()
	{
		using (GameServer server = new GameServer(0) { RequiredClientVersion = "Ver.2.0.00" })
		{
			server.Start();
			NetworkGame.Start(server.Url);
			CommonCBData old = AskQuestList();
			Assert.Equal(2, old.ResCode);
			Assert.Equal("Ver.2.0.00", old.ClientVersion);
			Assert.Equal("market://details?id=game", old.MarketURL);
			Assert.Equal(Message(GLEnum.MessageStringType.NTMSG_ErrorClientVersion), old.ResMessage);
		}

		// ProcessServerError puts the server-error text in place of "The response data is null."
		string url;
		using (HttpListener plain = NetworkGame.Answering(200, Encoding.UTF8.GetBytes("{\"ResCode\":0}"), out url))
		{
			NetworkGame.Start(url);
			CommonCBData unreadable = AskQuestList();
			Assert.Equal(99, unreadable.ResCode);
			Assert.Equal(Message(GLEnum.MessageStringType.NTMSG_ErrorServer), unreadable.ResMessage);
		}
	}
}
