using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using NETWORK.Protocol;
using NETWORK.Util;
using Xunit;

namespace Tests
{
	public class ProtocolTests
	{
		// Writes the wire bytes of a struct of type t at off: each field at its marshalled offset, numbers from a
		// counter, fixed strings to their full length (SizeConst - 1 UTF-16 characters, Korean included, then NUL),
		// fixed arrays to their declared length. (Filling the bytes instead of the fields keeps clear of setting
		// unaligned floats of Pack = 1 structs through reflection, which ARM64 refuses.)
		static void Write(Type t, MarshalAsAttribute ma, byte[] buf, int off, ref int n)
		{
			n++;
			if (t == typeof(string))
			{
				string s = "용사" + n + "abcdefghijklmnopqrstuvwxyz";
				while (s.Length < ma.SizeConst - 1)
					s += s;
				byte[] b = Encoding.Unicode.GetBytes(s.Substring(0, ma.SizeConst - 1));
				Array.Copy(b, 0, buf, off, b.Length);
				return;
			}
			if (t.IsArray)
			{
				Type e = t.GetElementType();
				int size = Marshal.SizeOf(e);
				for (int i = 0; i < ma.SizeConst; ++i)
					Write(e, null, buf, off + i * size, ref n);
				return;
			}
			if (t.IsEnum)
				t = Enum.GetUnderlyingType(t);
			byte[] v = null;
			if (t == typeof(bool)) v = BitConverter.GetBytes(n % 2);
			else if (t == typeof(float)) v = BitConverter.GetBytes(n + 0.5f);
			else if (t == typeof(double)) v = BitConverter.GetBytes(n + 0.25);
			else if (t == typeof(byte) || t == typeof(sbyte)) v = new byte[] { (byte)(n % 100 + 1) };
			else if (t == typeof(short) || t == typeof(ushort)) v = BitConverter.GetBytes((ushort)(n * 7 + 1));
			else if (t == typeof(int) || t == typeof(uint)) v = BitConverter.GetBytes(n * 1000003 + 1);
			else if (t == typeof(long) || t == typeof(ulong)) v = BitConverter.GetBytes(n * 1000000007L + 1);
			if (v != null)
			{
				Array.Copy(v, 0, buf, off, v.Length);
				return;
			}
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				Write(f.FieldType, f.GetCustomAttribute<MarshalAsAttribute>(), buf, off + (int)Marshal.OffsetOf(t, f.Name), ref n);
		}

		[Fact]
		public void EveryRequestAndResponseMarshalsToItsBytesAndBack()
		{
			List<Type> packets = typeof(CLIENT_PACKET).Assembly.GetTypes()
				.Where(t => t.Namespace == "NETWORK.Protocol" && t.IsValueType && !t.IsEnum
					&& (t.Name.EndsWith("_REQ_C_TO_S") || t.Name.EndsWith("_S_TO_C")))
				.OrderBy(t => t.Name).ToList();
			Assert.True(packets.Count > 250, "found " + packets.Count + " packet structs");

			List<string> failures = new List<string>();
			foreach (Type t in packets)
			{
				try
				{
					int size = Marshal.SizeOf(t);
					if (size > ushort.MaxValue)
						failures.Add(t.Name + ": " + size + " bytes do not fit a frame");

					int n = 0;
					byte[] wire = new byte[size];
					Write(t, null, wire, 0, ref n);

					// bytes -> struct -> bytes, then once more from the struct read back
					object received = NetUtil.ByteToObject(wire, t);
					byte[] buf = null;
					int written = NetUtil.ObjectToByte(ref buf, received);
					if (written != size)
						failures.Add(t.Name + ": wrote " + written + " bytes, struct is " + size);
					else if (!buf.Take(size).SequenceEqual(wire))
						failures.Add(t.Name + ": bytes differ after the round trip");

					// as the handlers read it: NetUtil.PACKET<T>(body)
					object parsed = typeof(NetUtil).GetMethod("PACKET").MakeGenericMethod(t).Invoke(null, new object[] { wire });
					byte[] again = null;
					NetUtil.ObjectToByte(ref again, parsed);
					if (!again.Take(size).SequenceEqual(wire))
						failures.Add(t.Name + ": bytes differ after PACKET<T>");
				}
				catch (Exception e)
				{
					failures.Add(t.Name + ": " + e.GetType().Name + " " + e.Message);
				}
			}
			Assert.True(failures.Count == 0, string.Join("\n", failures));
		}

		// MSGT.cs's rule: within a group each id is used once, and a request's response is its id plus one.
		[Fact]
		public void EachResponseIdIsItsRequestsPlusOne()
		{
			List<string> failures = new List<string>();
			foreach (Type g in typeof(MSGT).Assembly.GetTypes().Where(t => t.Namespace == "NETWORK.Protocol" && t.Name.EndsWith("_MSG")))
			{
				Dictionary<string, byte> ids = g.GetFields().Where(f => f.IsLiteral).ToDictionary(f => f.Name, f => (byte)f.GetRawConstantValue());
				foreach (var same in ids.GroupBy(kv => kv.Value).Where(x => x.Count() > 1))
					failures.Add(g.Name + ": " + string.Join(", ", same.Select(kv => kv.Key)) + " share " + same.Key);
				foreach (var req in ids.Where(kv => kv.Key.EndsWith("_REQ")))
				{
					byte res;
					if (ids.TryGetValue(req.Key.Substring(0, req.Key.Length - 4) + "_RES", out res) && res != req.Value + 1)
						failures.Add(g.Name + ": " + req.Key + " " + req.Value + ", its response " + res);
				}
			}
			Assert.True(failures.Count == 0, string.Join("\n", failures));
		}
	}
}
