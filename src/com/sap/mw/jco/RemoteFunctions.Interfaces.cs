/*
 * Declares the callback contracts of RemoteFunctions. One is a document sender that takes a
 * client, two strings, two ints and a char. The others are listeners told about pool changes,
 * server errors, server exceptions, server state changes and trace output. None of them carries an
 * implementation.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public interface IDocument
		{
			void  send(RemoteFunctions.Client client, System.String firstText, System.String secondText, int firstNumber, char flag, int secondNumber);
		}

		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface PoolChangedListener
		{
			/// <summary>
			/// Receives the pool that changed.
			/// </summary>
			void  poolChanged(RemoteFunctions.Pool pool);
		}

		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface ServerErrorListener
		{
			/// <summary>
			/// Receives a java.lang.Error, as distinct from the java.lang.Exception passed to
			/// ServerExceptionListener.
			/// </summary>
			void  serverErrorOccurred(RemoteFunctions.Server server, java.lang.Error error);
		}

		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface ServerExceptionListener
		{
			void  serverExceptionOccurred(RemoteFunctions.Server server, java.lang.Exception exception);
		}

		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface ServerStateChangedListener
		{
			/// <summary>
			/// Receives the server and two int state values.
			/// </summary>
			void  serverStateChangeOccurred(RemoteFunctions.Server server, int firstState, int secondState);
		}

		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public interface TraceListener
		{
			/// <summary>
			/// Receives a trace level together with the message text.
			/// </summary>
			void  trace(int level, System.String message);
		}
	}
}
