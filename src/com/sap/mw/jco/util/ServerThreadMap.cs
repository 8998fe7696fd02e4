/*
 * Keeps at most one server object per thread in a static table keyed by the calling thread, so
 * code on that thread can fetch its server without having it passed along. A thread registers with
 * addServerThread, reads with getServerObject and unregisters with removeServerThread. Registering
 * twice, or reading or removing with nothing registered, throws the same resource exception.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace com.sap.mw.jco.util
{
    public class ServerThreadMap : global::java.lang.Object
    {
        /// <summary>
        /// Keys are Thread objects and values are servers; the table is created once in the static
        /// constructor.
        /// </summary>
        private static global::java.util.Hashtable serverThreads;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerThreadMap()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void addServerThread(RemoteFunctions.Server server)
        {
            // All three methods key on the calling thread, so only that thread adds or removes its
            // own entry between this check and the put.
            if (serverThreads.get(global::java.lang.Thread.currentThread()) != null)
            {
                int group = 106;
                string key = "JCO_ERROR_RESOURCE";
                string message = "An other server instance already set for the current thread";
                throw new RemoteFunctions.Exception(group, key, message);
            }
            // An entry stays in place until the same thread calls removeServerThread.
            serverThreads.put(global::java.lang.Thread.currentThread(), server);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void removeServerThread()
        {
            if (serverThreads.get(global::java.lang.Thread.currentThread()) == null)
            {
                int group = 106;
                string key = "JCO_ERROR_RESOURCE";
                string message = "No server instance set for the current thread";
                throw new RemoteFunctions.Exception(group, key, message);
            }
            serverThreads.remove(global::java.lang.Thread.currentThread());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RemoteFunctions.Server getServerObject()
        {
            RemoteFunctions.Server server;
            // The lookup and the null test share one expression, so a missing entry throws instead
            // of returning null.
            if ((server = (RemoteFunctions.Server)serverThreads.get(global::java.lang.Thread.currentThread())) == null)
            {
                int group = 106;
                string key = "JCO_ERROR_RESOURCE";
                string message = "No server instance set for the current thread";
                throw new RemoteFunctions.Exception(group, key, message);
            }
            return server;
        }
        static ServerThreadMap()
        {
            serverThreads = new global::java.util.Hashtable();
        }
    }
}
