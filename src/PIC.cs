using System;
using System.IO;
using System.Net.Sockets;

namespace TEC_Control
{
	/// <summary>
	/// The link to the controller's PIC. It runs over TCP, one connection for each exchange, so
	/// nothing stale is kept between commands.
	/// </summary>
	public static class PIC
	{
		/// <summary>
		/// The controller as "host:port"; the command line may set it.
		/// </summary>
		public static string Address = "localhost:5025";

		/// <summary>
		/// Sends the packet, command byte first, and returns the replyLength bytes that follow the
		/// echoed command byte; null when nothing listens, the reply is late or short, or the
		/// echo is wrong.
		/// </summary>
		public static byte[] Send(int replyLength, params int[] packet)
		{
			byte[] bytes = new byte[packet.Length];
			for (int i = 0; i < packet.Length; i++)
				bytes[i] = (byte)packet[i];
			byte[] reply = new byte[1 + replyLength];
			int colon = Address.LastIndexOf(':');
			try
			{
				using (TcpClient client = new TcpClient(Address.Substring(0, colon), int.Parse(Address.Substring(colon + 1))))
				{
					client.ReceiveTimeout = 1000;
					NetworkStream stream = client.GetStream();
					stream.Write(bytes, 0, bytes.Length);
					for (int got = 0, n; got < reply.Length; got += n)
					{
						n = stream.Read(reply, got, reply.Length - got);
						if (n == 0)
							return null;	// closed before the whole reply came
					}
				}
			}
			catch (SocketException)
			{
				return null;
			}
			catch (IOException)
			{
				return null;	// includes the receive timeout
			}
			if (reply[0] != bytes[0])
				return null;
			byte[] data = new byte[replyLength];
			Array.Copy(reply, 1, data, 0, replyLength);
			return data;
		}
	}
}
