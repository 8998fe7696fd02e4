/*
 * Declares a single accessor returning the server tied to an implementing thread.
 */
namespace com.sap.mw.jco
{
	
	public interface IServerThread
	{
		RemoteFunctions.Server getServer();
	}
}
