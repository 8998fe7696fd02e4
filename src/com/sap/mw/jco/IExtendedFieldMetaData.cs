namespace com.sap.mw.jco
{
	/// <summary>
	/// Extensions of a field's meta data (such as conversion exits) that a meta data object may carry per field.
	/// </summary>
	public interface IExtendedFieldMetaData : java.io.Serializable.__Interface
	{
	}
}
