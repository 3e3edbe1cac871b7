// SQL Server stand-in for AvtoTechCentre (not SQL Server, which cannot be had on this machine):
// a small TDS 7.4 server on 127.0.0.1 that System.Data.SqlClient under Mono connects to unchanged.
// It answers PRELOGIN with "encryption not supported" (no TLS), accepts a SQL login, and runs SQL
// batches and sp_executesql calls in SQLite through Database.cs. The data lives in memory while it runs.
// Usage: dotnet SqlServer.dll <schema.sql> [port]   (port 1433 by default)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
	static class Program
	{
		const int PacketSize = 4096;

		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: SqlServer <schema.sql> [port]");
				return 2;
			}
			var database = new Database(File.ReadAllText(args[0]));
			int port = args.Length > 1 ? int.Parse(args[1]) : 1433;
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Serve(client, database)) { IsBackground = true }.Start();
			}
		}

		static void Serve(TcpClient client, Database database)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				try
				{
					byte type;
					byte[] message;
					while ((message = Receive(stream, out type)) != null)
					{
						var reply = new TdsWriter();
						switch (type)
						{
							case 0x12: PreLogin(reply); break;
							case 0x10: Login(reply); break;
							case 0x01: database.Run(Encoding.Unicode.GetString(message, BitConverter.ToInt32(message, 0), message.Length - BitConverter.ToInt32(message, 0)), null, reply, false); break;
							case 0x03: Rpc(message, database, reply); break;
							default:
								reply.Error("Unsupported TDS message type " + type);
								reply.Done(0xFD, 0x02, 0);
								break;
						}
						Send(stream, reply.ToArray());
					}
				}
				catch (IOException)
				{
				}
			}
		}

		/// <summary>
		/// Reads one client message, which may span several packets; null when the client has gone.
		/// </summary>
		static byte[] Receive(Stream stream, out byte type)
		{
			var message = new MemoryStream();
			var header = new byte[8];
			type = 0;
			while (true)
			{
				if (!ReadFully(stream, header))
					return null;
				type = header[0];
				var data = new byte[(header[2] << 8 | header[3]) - 8];
				if (!ReadFully(stream, data))
					return null;
				message.Write(data, 0, data.Length);
				if ((header[1] & 0x01) != 0)
					return message.ToArray();
			}
		}

		static bool ReadFully(Stream stream, byte[] buffer)
		{
			for (int read = 0, n; read < buffer.Length; read += n)
				if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
					return false;
			return true;
		}

		/// <summary>
		/// Sends a reply as tabular-result packets (type 4), the last one marked end of message.
		/// </summary>
		static void Send(Stream stream, byte[] payload)
		{
			int offset = 0;
			byte id = 1;
			do
			{
				int chunk = Math.Min(PacketSize - 8, payload.Length - offset);
				var packet = new byte[chunk + 8];
				packet[0] = 0x04;
				packet[1] = (byte)(offset + chunk == payload.Length ? 1 : 0);
				packet[2] = (byte)((chunk + 8) >> 8);
				packet[3] = (byte)(chunk + 8);
				packet[6] = id++;
				Buffer.BlockCopy(payload, offset, packet, 8, chunk);
				stream.Write(packet, 0, packet.Length);
				offset += chunk;
			} while (offset < payload.Length);
		}

		static void PreLogin(TdsWriter reply)
		{
			// Options VERSION (0), ENCRYPTION (1: 2 = not supported), INSTOPT (2) and MARS (4: off).
			byte[] options = { 0, 1, 2, 4 };
			byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				reply.Byte(options[i]);
				reply.Byte(offset >> 8);
				reply.Byte(offset);
				reply.Byte(0);
				reply.Byte(data[i].Length);
				offset += data[i].Length;
			}
			reply.Byte(0xFF);
			foreach (byte[] item in data)
				reply.Bytes(item);
		}

		static void Login(TdsWriter reply)
		{
			reply.Token(0xE3, () => { reply.Byte(1); reply.BVarChar("avtotehcentr"); reply.BVarChar("master"); });
			// SqlClient sends string parameters with the collation the server announces here.
			reply.Token(0xE3, () => { reply.Byte(7); reply.Byte(TdsWriter.Collation.Length); reply.Bytes(TdsWriter.Collation); reply.Byte(0); });
			reply.Token(0xE3, () => { reply.Byte(4); reply.BVarChar(PacketSize.ToString()); reply.BVarChar(PacketSize.ToString()); });
			reply.Token(0xAD, () =>
			{
				reply.Byte(1);
				reply.Bytes(new byte[] { 0x74, 0, 0, 4 });
				reply.BVarChar("SQL Server stand-in");
				reply.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
			});
			reply.Done(0xFD, 0, 0);
		}

		/// <summary>
		/// A remote procedure call; only sp_executesql (procedure id 10) with NVARCHAR parameters.
		/// </summary>
		static void Rpc(byte[] message, Database database, TdsWriter reply)
		{
			var reader = new TdsReader(message, BitConverter.ToInt32(message, 0));
			int nameLength = reader.UInt16();
			string procedure = nameLength == 0xFFFF ? (reader.UInt16() == 10 ? "sp_executesql" : "") : reader.Unicode(nameLength * 2);
			reader.UInt16();
			string sql = null;
			var parameters = new List<KeyValuePair<string, object>>();
			try
			{
				for (int index = 0; !reader.End; index++)
				{
					string name = reader.Unicode(reader.Byte() * 2);
					reader.Byte();
					object value = reader.Value();
					if (index == 0)
						sql = (string)value;
					else if (index > 1)
						parameters.Add(new KeyValuePair<string, object>(name, value));
				}
				if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
					throw new NotSupportedException("Could not find stored procedure '" + procedure + "'.");
			}
			catch (NotSupportedException ex)
			{
				reply.Error(ex.Message);
				reply.Done(0xFE, 0x02, 0);
				return;
			}
			database.Run(sql, parameters, reply, true);
		}
	}

	class TdsReader
	{
		readonly byte[] data;
		int position;

		public TdsReader(byte[] data, int position)
		{
			this.data = data;
			this.position = position;
		}

		public bool End { get { return position >= data.Length; } }

		public int Byte() { return data[position++]; }

		public int UInt16() { position += 2; return BitConverter.ToUInt16(data, position - 2); }

		public string Unicode(int bytes) { position += bytes; return Encoding.Unicode.GetString(data, position - bytes, bytes); }

		/// <summary>
		/// TYPE_INFO and value of a parameter: NVARCHAR up to 4000 characters, as SqlClient sends strings.
		/// </summary>
		public object Value()
		{
			int type = Byte();
			int maxLength = type == 0xE7 ? UInt16() : 0;
			if (type != 0xE7 || maxLength == 0xFFFF)
				throw new NotSupportedException("Unsupported parameter type 0x" + type.ToString("X2"));
			position += 5;
			int length = UInt16();
			return length == 0xFFFF ? null : Unicode(length);
		}
	}

	class TdsWriter
	{
		/// <summary>
		/// SQL_Latin1_General_CP1_CI_AS, announced at login and sent with every NVARCHAR column.
		/// </summary>
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		readonly MemoryStream buffer = new MemoryStream();

		public byte[] ToArray() { return buffer.ToArray(); }

		public void Byte(int value) { buffer.WriteByte((byte)value); }

		public void Bytes(byte[] value) { buffer.Write(value, 0, value.Length); }

		public void UInt16(int value) { Byte(value); Byte(value >> 8); }

		public void Int32(int value) { Bytes(BitConverter.GetBytes(value)); }

		public void BVarChar(string value) { Byte(value.Length); Bytes(Encoding.Unicode.GetBytes(value)); }

		/// <summary>
		/// A token whose body follows a two-byte length.
		/// </summary>
		public void Token(int token, Action body)
		{
			Byte(token);
			long at = buffer.Position;
			UInt16(0);
			body();
			long end = buffer.Position;
			buffer.Position = at;
			UInt16((int)(end - at - 2));
			buffer.Position = end;
		}

		/// <summary>
		/// DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); status 1 more, 2 error, 0x10 count.
		/// </summary>
		public void Done(int token, int status, long count)
		{
			Byte(token);
			UInt16(status);
			UInt16(0);
			Bytes(BitConverter.GetBytes(count));
		}

		public void Error(string message)
		{
			Token(0xAA, () =>
			{
				Int32(50000);
				Byte(1);
				Byte(16);
				UInt16(message.Length);
				Bytes(Encoding.Unicode.GetBytes(message));
				BVarChar("SqlServerStandIn");
				BVarChar("");
				Int32(1);
			});
		}
	}
}
