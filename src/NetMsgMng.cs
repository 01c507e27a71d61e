using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using st.net.NetBase;
using Debug = UnityEngine.Debug;

/// <summary>
/// TCP link to the game server. A background thread reads frames into a queue; Update, called by the
/// main loop each frame, hands the queued packets to MsgHander and reports connection changes through
/// OnConnectStateChange, so game code only runs on the main thread.
/// </summary>
public class NetMsgMng
{
	/// <summary>true after a connect, false after a failed connect, a drop or Close; raised from Update.</summary>
	public static Action<bool> OnConnectStateChange;

	static readonly object sendLock = new object();
	/// <summary>Received packets (Pt) and connection changes (bool), in arrival order.</summary>
	static readonly Queue<object> inbox = new Queue<object>();
	static TcpClient client;
	static NetworkStream stream;
	static int serializeID;
	/// <summary>Stopwatch time of a sent frame still waiting for the next received one, else 0.</summary>
	static long sentAt;
	static long delayTime;

	/// <summary>Network delay in milliseconds: from a frame sent to the next frame received.</summary>
	public static long DelayTime
	{
		get { return Interlocked.Read(ref delayTime); }
	}

	public static bool IsConnected
	{
		get { lock (sendLock) return stream != null; }
	}

	/// <summary>Connects (dropping any earlier link) and starts the reader thread.</summary>
	public static bool ConnectServer(string ip, int port)
	{
		Close();
		TcpClient c = new TcpClient();
		try
		{
			c.NoDelay = true;
			c.Connect(ip, port);
		}
		catch (Exception e)
		{
			c.Close();
			Debug.LogError("NetMsgMng: connect to " + ip + ":" + port + " failed: " + e.Message);
			Post(false);
			return false;
		}
		NetworkStream s = c.GetStream();
		lock (sendLock)
		{
			client = c;
			stream = s;
			sentAt = 0;
		}
		Thread reader = new Thread(() => ReadLoop(c, s));
		reader.IsBackground = true;
		reader.Name = "NetMsgMng reader";
		reader.Start();
		Post(true);
		return true;
	}

	public static void Close()
	{
		TcpClient c;
		lock (sendLock)
		{
			c = client;
			client = null;
			stream = null;
		}
		if (c == null)
			return;
		c.Close();
		Post(false);
	}

	/// <summary>Writes one frame; safe from any thread. Dropped with a warning when not connected.</summary>
	public static void SendMsg(Pt _pt)
	{
		byte[] frame = PtCodec.Encode(_pt);
		lock (sendLock)
		{
			if (stream == null)
			{
				Debug.LogWarning("NetMsgMng: not connected, " + _pt.GetType().Name + " not sent");
				return;
			}
			try
			{
				Interlocked.CompareExchange(ref sentAt, Stopwatch.GetTimestamp(), 0);
				stream.Write(frame, 0, frame.Length);
			}
			catch (Exception e)
			{
				// The reader thread notices the broken link and reports it.
				Debug.LogError("NetMsgMng: sending " + _pt.GetType().Name + " failed: " + e.Message);
			}
		}
	}

	/// <summary>Queues a packet as if it had come from the server (the reader thread's path).</summary>
	public static void Receive(Pt _pt)
	{
		Post(_pt);
	}

	/// <summary>Main-thread pump: dispatches everything received so far.</summary>
	public static void Update()
	{
		while (true)
		{
			object item;
			lock (inbox)
			{
				if (inbox.Count == 0)
					return;
				item = inbox.Dequeue();
			}
			Pt pt = item as Pt;
			if (pt != null)
			{
				MsgHander.Dispatch(pt);
			}
			else if (OnConnectStateChange != null)
			{
				try
				{
					OnConnectStateChange((bool)item);
				}
				catch (Exception e)
				{
					Debug.LogError("NetMsgMng: OnConnectStateChange failed: " + e);
				}
			}
		}
	}

	public static uint CreateNewSerializeID()
	{
		return (uint)Interlocked.Increment(ref serializeID);
	}

	/// <summary>A serial id for a request that does not lock the UI; same counter, so ids never repeat.</summary>
	public static uint CreateNewUnLockSerializeID()
	{
		return CreateNewSerializeID();
	}

	static void Post(object item)
	{
		lock (inbox)
			inbox.Enqueue(item);
	}

	static void ReadLoop(TcpClient c, NetworkStream s)
	{
		try
		{
			while (true)
			{
				Pt pt;
				try
				{
					pt = PtCodec.ReadFrame(s);
				}
				catch (InvalidDataException e)
				{
					Debug.LogError("NetMsgMng: " + e.Message);
					continue;
				}
				if (pt == null)
					break;
				long sent = Interlocked.Exchange(ref sentAt, 0);
				if (sent != 0)
					Interlocked.Exchange(ref delayTime, (long)Stopwatch.GetElapsedTime(sent).TotalMilliseconds);
				Post(pt);
			}
		}
		catch (Exception)
		{
			// Closed here or dropped by the server: both end the link below.
		}
		lock (sendLock)
		{
			if (client != c)
				return; // Close() already ran and reported it
			client = null;
			stream = null;
		}
		c.Close();
		Post(false);
	}
}
