/*
 * Turns packet objects into length-prefixed frames and back by reflection, with no code per
 * packet. The static constructor pairs each concrete Pt subclass whose name ends in four lowercase
 * hex digits with that number as its id. Encode writes the id and the body through WriteValue,
 * then patches in the length. ReadFrame reads the length and the rest of the frame and passes them
 * to Decode, which rebuilds the object through ReadValue. Both walk the field order from Fields,
 * so both ends need identical field declarations.
 */
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace st.net.NetBase
{
	/// <summary>
	/// Wire format of the packets, shared by the client and the stand-in server.
	/// A packet's body is its public instance fields in declared order: numbers little-endian, bool as
	/// one byte, string as u16 byte count plus UTF-8, List as u16 count plus items, any other class
	/// field by field. Frame = u32 length (of id + body), u16 id, body.
	/// </summary>
	public static class PtCodec
	{
		/// <summary>
		/// Upper bound on the length field (id plus body) when sending and when reading; 16 * 1024
		/// * 1024 is 16,777,216 bytes.
		/// </summary>
		public const int MaxFrame = 16 * 1024 * 1024;
		static readonly Dictionary<ushort, Type> typeById = new Dictionary<ushort, Type>();
		static readonly Dictionary<Type, ushort> idByType = new Dictionary<Type, ushort>();
		/// <summary>
		/// Concurrent because Encode and Decode can run at once on different threads, such as a
		/// sending thread and the network reader.
		/// </summary>
		static readonly ConcurrentDictionary<Type, FieldInfo[]> fieldCache = new ConcurrentDictionary<Type, FieldInfo[]>();

		static PtCodec()
		{
			// Only lowercase hex matches: pt_abyss_box_d198 gets 0xD198, while a name ending in
			// _D198 gets no id and IdOf rejects it.
			Regex suffix = new Regex("_([0-9a-f]{4})$");
			foreach (Type t in typeof(Pt).Assembly.GetTypes())
			{
				Match m = suffix.Match(t.Name);
				if (!m.Success || !t.IsSubclassOf(typeof(Pt)) || t.IsAbstract)
					continue;
				ushort id = Convert.ToUInt16(m.Groups[1].Value, 16);
				// An exception here escapes the static constructor, so every later use of PtCodec
				// fails with TypeInitializationException.
				if (typeById.ContainsKey(id))
					throw new InvalidOperationException("two packet classes for id 0x" + id.ToString("x4") + ": " + typeById[id].Name + ", " + t.Name);
				typeById[id] = t;
				idByType[t] = id;
			}
		}

		/// <summary>The packet class of a message id, or null.</summary>
		public static Type TypeOf(ushort id)
		{
			Type t;
			return typeById.TryGetValue(id, out t) ? t : null;
		}

		public static ushort IdOf(Type t)
		{
			ushort id;
			if (!idByType.TryGetValue(t, out id))
				throw new ArgumentException(t.Name + " is not a packet class (pt_xxx_hhhh deriving from Pt)");
			return id;
		}

		/// <summary>One whole frame: length, id, body.</summary>
		public static byte[] Encode(Pt pt)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			// Reserves four bytes for the length, which is known only after the body is written
			// and is overwritten afterwards.
			w.Write(0u);
			w.Write(pt.MsgId);
			WriteValue(w, pt.GetType(), pt);
			w.Flush();
			byte[] frame = ms.ToArray();
			// The length excludes its own four bytes: a packet with one int field gives a 10-byte
			// frame whose length field is 6.
			if (frame.Length - 4 > MaxFrame)
				throw new InvalidDataException(pt.GetType().Name + " is too big to send");
			BinaryPrimitives.WriteUInt32LittleEndian(frame, (uint)(frame.Length - 4));
			return frame;
		}

		/// <summary>
		/// Reads one frame. Returns null when the stream ends cleanly before a frame; throws
		/// IOException (stream unusable) on a cut-off frame or a bad length, and InvalidDataException
		/// (frame consumed, stream still usable) when the body does not decode.
		/// </summary>
		public static Pt ReadFrame(Stream s)
		{
			byte[] head = new byte[4];
			if (!Fill(s, head))
				return null;
			uint len = BinaryPrimitives.ReadUInt32LittleEndian(head);
			// A length under 2 cannot hold the id, and the check runs before allocating, so a bad
			// prefix cannot demand a huge buffer.
			if (len < 2 || len > MaxFrame)
				throw new IOException("bad frame length " + len);
			byte[] rest = new byte[len];
			if (!Fill(s, rest))
				throw new EndOfStreamException("frame cut off");
			byte[] body = new byte[len - 2];
			Array.Copy(rest, 2, body, 0, body.Length);
			return Decode(BinaryPrimitives.ReadUInt16LittleEndian(rest), body);
		}

		/// <summary>Builds the packet of message id from its body bytes.</summary>
		public static Pt Decode(ushort id, byte[] body)
		{
			Type t = TypeOf(id);
			if (t == null)
				throw new InvalidDataException("unknown message id 0x" + id.ToString("x4"));
			BinaryReader r = new BinaryReader(new MemoryStream(body));
			Pt pt;
			try
			{
				pt = (Pt)ReadValue(r, t);
			}
			catch (EndOfStreamException)
			{
				// Short reads become InvalidDataException because the whole frame has already been
				// taken from the stream, so the caller can go on reading.
				throw new InvalidDataException(t.Name + ": body too short (" + body.Length + " bytes)");
			}
			// Spare bytes are also rejected, so the sender's and the receiver's field lists must
			// match exactly.
			if (r.BaseStream.Position != body.Length)
				throw new InvalidDataException(t.Name + ": " + (body.Length - r.BaseStream.Position) + " bytes left over");
			return pt;
		}

		/// <summary>
		/// Loops because Stream.Read may return fewer bytes than asked for. Reaching the end before
		/// any byte is a clean end (false); reaching it after some bytes means a cut-off frame.
		/// </summary>
		static bool Fill(Stream s, byte[] b)
		{
			int got = 0;
			while (got < b.Length)
			{
				int n = s.Read(b, got, b.Length - got);
				if (n <= 0)
				{
					if (got == 0)
						return false;
					throw new EndOfStreamException("frame cut off");
				}
				got += n;
			}
			return true;
		}

		static FieldInfo[] Fields(Type t)
		{
			return fieldCache.GetOrAdd(t, k =>
			{
				FieldInfo[] fs = k.GetFields(BindingFlags.Public | BindingFlags.Instance);
				// GetFields promises no order, and sorting by metadata token restores declaration
				// order within a class, which the wire format depends on.
				Array.Sort(fs, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
				return fs;
			});
		}

		static bool IsList(Type t)
		{
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
		}

		static void WriteValue(BinaryWriter w, Type t, object v)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Boolean: w.Write((bool)v); return;
				case TypeCode.Byte: w.Write((byte)v); return;
				case TypeCode.SByte: w.Write((sbyte)v); return;
				case TypeCode.Int16: w.Write((short)v); return;
				case TypeCode.UInt16: w.Write((ushort)v); return;
				case TypeCode.Int32: w.Write((int)v); return;
				case TypeCode.UInt32: w.Write((uint)v); return;
				case TypeCode.Int64: w.Write((long)v); return;
				case TypeCode.UInt64: w.Write((ulong)v); return;
				case TypeCode.Single: w.Write((float)v); return;
				case TypeCode.Double: w.Write((double)v); return;
				case TypeCode.String:
					// A null string is sent as an empty one, so it reads back as empty, not as
					// null.
					byte[] b = Encoding.UTF8.GetBytes((string)v ?? string.Empty);
					if (b.Length > ushort.MaxValue)
						throw new InvalidDataException("string too long");
					w.Write((ushort)b.Length);
					w.Write(b);
					return;
			}
			if (IsList(t))
			{
				IList list = (IList)v;
				// A null list is sent as count zero and reads back as an empty list.
				int n = list == null ? 0 : list.Count;
				if (n > ushort.MaxValue)
					throw new InvalidDataException("list too long");
				w.Write((ushort)n);
				Type et = t.GetGenericArguments()[0];
				for (int i = 0; i < n; i++)
					WriteValue(w, et, list[i]);
				return;
			}
			// A null nested object is written as a default-constructed instance, which needs a
			// public parameterless constructor, and it reads back non-null.
			if (v == null)
				v = Activator.CreateInstance(t);
			foreach (FieldInfo f in Fields(t))
				WriteValue(w, f.FieldType, f.GetValue(v));
		}

		static object ReadValue(BinaryReader r, Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Boolean: return r.ReadByte() != 0;
				case TypeCode.Byte: return r.ReadByte();
				case TypeCode.SByte: return r.ReadSByte();
				case TypeCode.Int16: return r.ReadInt16();
				case TypeCode.UInt16: return r.ReadUInt16();
				case TypeCode.Int32: return r.ReadInt32();
				case TypeCode.UInt32: return r.ReadUInt32();
				case TypeCode.Int64: return r.ReadInt64();
				case TypeCode.UInt64: return r.ReadUInt64();
				case TypeCode.Single: return r.ReadSingle();
				case TypeCode.Double: return r.ReadDouble();
				case TypeCode.String:
					int len = r.ReadUInt16();
					byte[] b = r.ReadBytes(len);
					// ReadBytes returns fewer bytes at the end of the stream instead of throwing,
					// so the shortfall is turned into the exception the other reads raise.
					if (b.Length != len)
						throw new EndOfStreamException();
					return Encoding.UTF8.GetString(b);
			}
			if (IsList(t))
			{
				IList list = (IList)Activator.CreateInstance(t);
				Type et = t.GetGenericArguments()[0];
				for (int n = r.ReadUInt16(); n > 0; n--)
					list.Add(ReadValue(r, et));
				return list;
			}
			object o = Activator.CreateInstance(t);
			foreach (FieldInfo f in Fields(t))
				f.SetValue(o, ReadValue(r, f.FieldType));
			return o;
		}
	}
}
