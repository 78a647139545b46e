using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TEC_Control.Tests
{
	/// <summary>
	/// A fake controller for the tests: it records each packet that it is sent, echoes the
	/// command byte and sends the given reply after it. PIC.Address points at it.
	/// </summary>
	sealed class FakeController : IDisposable
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly byte[] reply;
		public readonly List<byte[]> Received = new List<byte[]>();

		public FakeController(params byte[] reply)
		{
			this.reply = reply;
			listener.Start();
			PIC.Address = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread(Serve) { IsBackground = true }.Start();
		}

		void Serve()
		{
			try
			{
				while (true)
					using (TcpClient client = listener.AcceptTcpClient())
					{
						NetworkStream stream = client.GetStream();
						byte[] packet = new byte[64];
						Array.Resize(ref packet, stream.Read(packet, 0, packet.Length));
						lock (Received)
							Received.Add(packet);
						stream.Write(packet, 0, 1);
						stream.Write(reply, 0, reply.Length);
					}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}
}
