using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xunit;

public class NetworkServerTests
{
	private static Dictionary<string, object> Post(HttpClient client, GameServer server, Dictionary<string, object> request)
	{
		byte[] body = SecurityUtil.Encrypt(JsonUtil.JsonObjectToByteArray(request));
		HttpResponseMessage response = client.PostAsync(server.Url, new ByteArrayContent(body)).Result;
		Assert.Equal(200, (int)response.StatusCode);
		return JsonUtil.ByteArrayToJsonObject(CompressUtil.Decompress(SecurityUtil.Decrypt(response.Content.ReadAsByteArrayAsync().Result)));
	}

	private static string Token(HttpClient client, GameServer server, string gameID)
	{
		var reply = Post(client, server, new Dictionary<string, object> { { "ProtocolID", HeaderIDs.AccessToken }, { "AppID", 1 }, { "GameID", gameID }, { "LoginType", 0 } });
		Assert.Equal(0, JsonUtil.GetIntValue(reply, "ResCode"));
		return JsonUtil.GetStringValue(reply, "AccessToken");
	}

	private static int Upload(HttpClient client, GameServer server, string gameID, string token, long point)
	{
		var reply = Post(client, server, new Dictionary<string, object>
		{
			{ "ProtocolID", HeaderIDs.ServerScoreUpload }, { "AppID", 1 }, { "GameID", gameID }, { "LoginType", 0 }, { "EndTime", "2024-01-02 03:04:05" },
			{ "AccessToken", token }, { "GamePoint", point }, { "UserName", gameID + "-name" }, { "Comment", "" },
		});
		return JsonUtil.GetIntValue(reply, "ResCode", -1);
	}

	[Fact]
	public void ScoresUploadedWithTheirTokenAreListedBestFirst()
	{
		using (GameServer server = new GameServer(0))
		using (HttpClient client = new HttpClient())
		{
			server.Start();

			Assert.Equal(0, Upload(client, server, "a", Token(client, server, "a"), 300));
			Assert.Equal(0, Upload(client, server, "b", Token(client, server, "b"), 900));
			string used = Token(client, server, "c");
			Assert.Equal(0, Upload(client, server, "c", used, 500));
			// a token serves one upload, by the player it was given to
			Assert.Equal(1, Upload(client, server, "c", used, 5000));
			Assert.Equal(1, Upload(client, server, "a", Token(client, server, "b"), 5000));

			var list = Post(client, server, new Dictionary<string, object> { { "ProtocolID", HeaderIDs.ServerScoreList }, { "AppID", 1 }, { "StartNum", 0 }, { "ListCount", 2 } });
			Assert.Equal(0, JsonUtil.GetIntValue(list, "ResCode"));
			var ranking = JsonUtil.GetListValue(list, "RankingList").Cast<Dictionary<string, object>>().ToList();
			Assert.Equal(new[] { "b", "c" }, ranking.Select(entry => JsonUtil.GetStringValue(entry, "GameID")));
			Assert.Equal(new long[] { 900, 500 }, ranking.Select(entry => JsonUtil.GetLongValue(entry, "GamePoint")));
			Assert.Equal(new[] { 1, 2 }, ranking.Select(entry => JsonUtil.GetIntValue(entry, "Rank")));

			var unknown = Post(client, server, new Dictionary<string, object> { { "ProtocolID", 4242 } });
			Assert.Equal(99, JsonUtil.GetIntValue(unknown, "ResCode"));
		}
	}
}
