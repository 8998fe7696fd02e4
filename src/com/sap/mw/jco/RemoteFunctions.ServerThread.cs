/*
 * A thread that runs a server's run method. It names itself with a process-wide counter in
 * creation order, such as JCO.ServerThread-1, then JCO.ServerThread-2.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[SourceFile("JCO.java")]
		[Implements(new string[]
		{
			"com.sap.mw.jco.IServerThread"
		})]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class ServerThread : java.lang.Thread, IServerThread
		{
			private RemoteFunctions.Server m_server;

			private static int threadId;

			private static object threadIdLock;

			[SpecialName]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void InitializeServerThreadType()
			{

			}

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synchronized)]
			private static int createThreadId()
			{
				if (RemoteFunctions.ServerThread.threadIdLock == null)
				{
					// The Class object is created lazily and serves as the lock guarding the
					// counter.
					RemoteFunctions.ServerThread.threadIdLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RemoteFunctions.ServerThread).TypeHandle);
				}
				lock (RemoteFunctions.ServerThread.threadIdLock)
				{
					// Pre-increment under the lock, so the first id handed out is 1 and no two
					// threads get the same id.
					return RemoteFunctions.ServerThread.threadId = RemoteFunctions.ServerThread.threadId + 1;
				}
			}

			public virtual RemoteFunctions.Server getServer()
			{
				return this.m_server;
			}

			public ServerThread(RemoteFunctions.Server server)
			{
				this.m_server = server;
				setName(new java.lang.StringBuffer("JCO.ServerThread-").append(createThreadId()).toString());
			}

			public override void run()
			{
				// All the work is the server's own run, executed on this thread.
				this.m_server.run();
			}

			static ServerThread()
			{
				RemoteFunctions.ServerThread.threadId = 0;
			}
		}
	}
}
