/// <summary> \package amviewer
/// </summary>
using System;
using System.Windows.Forms;

/// <summary> \package amviewer
/// </summary>
public abstract class AMException : System.ApplicationException
{
	/// <summary>
	/// Each concrete subclass must implement this, so code that catches an AMException can report
	/// the error without knowing which subtype it has.
	/// </summary>
	abstract public void  showErrorMessage();
	public AMException() : base()
	{
	}
	public AMException(System.String message):base(message)
	{
	}
	public AMException(System.String message, System.Exception innerException) : base(message, innerException)
	{
	}
	/// <summary>
	/// Serialization constructor that rebuilds the exception's base state from serialized data.
	/// </summary>
	public AMException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
	{
	}
}
