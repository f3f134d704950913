// Stand-in for the game's servers (not the real server): blank packet structs, made the way the client reads them.
using NETWORK.Util;

namespace GameServer
{
	public static class Packet
	{
		// A struct as all-zero bytes read back by the game's own marshalling: every fixed array at its declared size
		// (nested structs too), every string empty. The struct constructors read the client's User statics, which
		// share this process in tests, so the server never calls them.
		public static T New<T>()
		{
			return NetUtil.PACKET<T>(new byte[0]);
		}

		// A received body as the struct the client sent.
		public static T Parse<T>(byte[] body)
		{
			return NetUtil.PACKET<T>(body);
		}
	}
}
