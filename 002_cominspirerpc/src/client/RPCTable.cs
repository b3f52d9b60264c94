/*
 * Keeps the named parameters and one return value of a remote call in memory. The addParam
 * overloads box each value into a synchronized Hashtable under its name, replacing any earlier
 * value of that name. The typed getters read a value back with an exact-type cast, so each getter
 * must match the type the value was stored as. setReturnValue and the get...Return methods work
 * the same way on the single retVal field, which holds only the latest value set.
 */
using System;
using System.Collections;

namespace com.inspire.rpc.client
{
	
	/// <summary>
	/// A table that stores parameters, return values for the remote function. 
	/// Any remote function that using asychronous call has to be associate and
	/// call from this table.
	/// </summary>
	public class RPCTable
	{
		/// <summary>
		/// Synchronized wrapper: single reads and writes are thread-safe, but enumerating through
		/// getParams is not protected against concurrent writers.
		/// </summary>
		private Hashtable htParams;
		/// <summary>
		/// Plain field with no locking, unlike htParams. Before setReturnValue is called it is
		/// null, so getObjectReturn returns null and the value-type getters throw.
		/// </summary>
		private System.Object retVal;
		
		public RPCTable()
		{
			htParams = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		}
		
		
		/// <summary>
		/// The overload chosen by the argument's static type decides the boxed type: addParam("n",
		/// 5) stores an Int32 and addParam("n", 5L) stores an Int64.
		/// </summary>
		public virtual void  addParam(System.String paramName, System.Object param)
		{
			htParams[paramName] = param;
		}
		public virtual void  addParam(System.String paramName, short value)
		{
			htParams[paramName] = value;
		}
		public virtual void  addParam(System.String paramName, int value)
		{
			htParams[paramName] = value;
		}
		public virtual void  addParam(System.String paramName, long value)
		{
			htParams[paramName] = value;
		}
		public virtual void  addParam(System.String paramName, float value)
		{
			htParams[paramName] = value;
		}
		public virtual void  addParam(System.String paramName, double value)
		{
			htParams[paramName] = value;
		}
		public virtual void  addParam(System.String paramName, char value)
		{
			htParams[paramName] = value;
		}
		
		
		
		/// <summary>
		/// Enumerates the values only, without their names, in hash order rather than insertion
		/// order.
		/// </summary>
		public virtual System.Collections.IEnumerator getParams()
		{
			return htParams.Values.GetEnumerator();
		}
		
		/// <summary>
		/// Unboxing needs the exact stored type. After addParam("n", (short)5), getInt("n") throws
		/// InvalidCastException; for an unknown name the null entry makes it throw
		/// NullReferenceException.
		/// </summary>
		public virtual int getInt(System.String paramName)
		{
			return ((System.Int32) htParams[paramName]);
		}
		public virtual short getShort(System.String paramName)
		{
			return ((System.Int16) htParams[paramName]);
		}
		public virtual long getLong(System.String paramName)
		{
			return ((System.Int64) htParams[paramName]);
		}
		public virtual float getFloat(System.String paramName)
		{
			return ((System.Single) htParams[paramName]);
		}
		public virtual double getDouble(System.String paramName)
		{
			return ((System.Double) htParams[paramName]);
		}
		public virtual char getChar(System.String paramName)
		{
			return ((System.Char) htParams[paramName]);
		}
		
		/// <summary>
		/// Returns null for an unknown name, as do the array and string getters below. They throw
		/// InvalidCastException only when a value of another type is stored.
		/// </summary>
		public virtual System.Object getObject(System.String paramName)
		{
			return htParams[paramName];
		}	
		
		public virtual short[] getShortArray(System.String paramName)
		{
			return ((System.Int16[]) htParams[paramName]);
		}
		public virtual long[] getLongArray(System.String paramName)
		{
			return ((System.Int64[]) htParams[paramName]);
		}
		public virtual int[] getIntArray(System.String paramName)
		{
			return ((System.Int32[]) htParams[paramName]);
		}
		public virtual float[] getFloatArray(System.String paramName)
		{
			return ((System.Single[]) htParams[paramName]);
		}
		public virtual double[] getDoubleArray(System.String paramName)
		{
			return ((System.Double[]) htParams[paramName]);
		}
		public virtual byte[] getByteArray(System.String paramName)
		{
			return ((System.Byte[]) htParams[paramName]);
		}
		public virtual System.String getString(System.String paramName)
		{
			return ((System.String) htParams[paramName]);
		}
		public virtual System.String[] getStringArray(System.String paramName)
		{
			return ((System.String[]) htParams[paramName]);
		}
		
		
		public virtual void  setReturnValue(System.Object value)
		{
			retVal = value;
		}
		public virtual void  setReturnValue(short value)
		{
			retVal = value;
		}
		public virtual void  setReturnValue(int value)
		{
			retVal = value;
		}
		public virtual void  setReturnValue(long value)
		{
			retVal = value;
		}
		public virtual void  setReturnValue(float value)
		{
			retVal = value;
		}
		public virtual void  setReturnValue(double value)
		{
			retVal = value;
		}
		public virtual void  setReturnValue(char value)
		{
			retVal = value;
		}
		
		
		/// <summary>
		/// The exact-type rule of the parameter getters applies here too: setReturnValue(7L)
		/// followed by getIntReturn() throws InvalidCastException.
		/// </summary>
		public virtual int getIntReturn()
		{
			return ((System.Int32) retVal);
		}
		public virtual short getShortReturn()
		{
			return ((System.Int16) retVal);
		}
		public virtual long getLongReturn()
		{
			return ((System.Int64) retVal);
		}
		public virtual double getDoubleReturn()
		{
			return ((System.Double) retVal);
		}
		public virtual float getFloatReturn()
		{
			return ((System.Single) retVal);
		}
		public virtual char getCharReturn()
		{
			return ((System.Char) retVal);
		}
		
		public virtual System.Object getObjectReturn()
		{
			return retVal;
		}
		
		
		
	}
}
