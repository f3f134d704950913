using NETWORK.Protocol;

namespace NETWORK.Util
{
	// Transform of a packet body (the header stays plain): XOR with a key that rolls along the body, so the same
	// call encrypts and decrypts. nSeq is where the key starts.
	public class NetSecurity
	{
		// PV_LOCAL_KEY, the only version
		static readonly byte[] LOCAL_KEY = { 0x5A, 0xC3, 0x1E, 0x97, 0x24, 0xB8, 0x6D, 0xF1, 0x0B, 0x8E, 0x37, 0xD2, 0x49, 0xA6, 0x73, 0x15 };

		static void Transform(PACKET_VERSION ver, int nSeq, byte[] src, byte[] dst, int nLen)
		{
			for (int i = 0; i < nLen; ++i)
			{
				int k = nSeq + i;
				dst[i] = (byte)(src[i] ^ LOCAL_KEY[k % LOCAL_KEY.Length] ^ (k / LOCAL_KEY.Length * 31));
			}
		}

		public static void Encrypt(PACKET_VERSION ver, int nSeq, byte[] src, byte[] dst, int nLen)
		{
			Transform(ver, nSeq, src, dst, nLen);
		}

		public static void Decrypt(PACKET_VERSION ver, int nSeq, byte[] src, byte[] dst, int nLen)
		{
			Transform(ver, nSeq, src, dst, nLen);
		}
	}
}
