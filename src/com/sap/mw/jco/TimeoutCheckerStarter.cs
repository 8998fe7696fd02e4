/*
 * Builds, inside a privileged action, the thread that runs the pool manager's timeout checker,
 * names it and marks it as a daemon, and gives it the class loader of RemoteFunctions as its
 * context loader. A SecurityException from either setup step is traced at level 1 and that step is
 * skipped, so the thread is still returned. run never starts the thread; starting it is left to
 * the caller.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.security;

namespace com.sap.mw.jco
{
	[SourceFile("JCO.java")]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Modifiers(Modifiers.Super)]
	[InnerClass(null, 0)]
	internal sealed class TimeoutCheckerStarter : Object, PrivilegedAction
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RemoteFunctions.PoolManager poolManager;

		// Loaded on first use in run through LoadClass and reused afterwards; the check and the
		// assignment are not synchronized, so two threads may each load it once.
		internal static Class cachedJcoClass;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			180, 225, 98, 214, 107, 127, 16,
			197, 255, 12, 69, 127, 56, 197, 191,
			12
		})]
		public object run()
		{
			// The thread is created first so that a refused name or loader change still leaves a
			// usable thread to return.
			Thread thread = new Thread(this.poolManager.timeout_checker);
			try
			{
				thread.setName("JCO.TimeoutChecker");
				thread.setDaemon(true);
			}
			catch (SecurityException ex)
			{
				RemoteFunctions.fireTrace(1, new StringBuffer().append("[JAV-LAYER] JCO.PoolManager(): Unable to change the thread name for TimeoutChecker and set it as daemon ").append(Throwable.instancehelper_toString(ex)).toString());
			}
			try
			{
				thread.setContextClassLoader(((TimeoutCheckerStarter.cachedJcoClass == null) ? (TimeoutCheckerStarter.cachedJcoClass = TimeoutCheckerStarter.LoadClass("com.sap.mw.jco.RemoteFunctions")) : TimeoutCheckerStarter.cachedJcoClass).getClassLoader());
			}
			catch (SecurityException ex)
			{
				RemoteFunctions.fireTrace(1, new StringBuffer().append("[JAV-LAYER] JCO.PoolManager(): Unable to change the context classloader ").append(Throwable.instancehelper_toString(ex)).toString());
			}
			return thread;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(5457)]
		internal TimeoutCheckerStarter(RemoteFunctions.PoolManager poolManager)
		{
			this.poolManager = poolManager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(5470)]
		internal static Class LoadClass(string text)
		{
			Class result;
			try
			{
				result = Class.forName(text);
			}
			catch (ClassNotFoundException ex)
			{
				// Turns a missing class into NoClassDefFoundError that carries the same message.
				throw new NoClassDefFoundError(Throwable.instancehelper_getMessage(ex));
			}
			return result;
		}
	}
}
