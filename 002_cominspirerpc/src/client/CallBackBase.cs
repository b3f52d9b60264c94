namespace com.inspire.rpc.client
{
	using com.inspire.rpc.shared;
	
	//
	// Class CallBackBase
	//
	public abstract class CallBackBase : CallBack
	{
		//
		// invoked when the result of the asynchronous RPC arrives
		//
		public abstract void callBack();

		public virtual bool isCalledBack()
		{
			return callBacked;
		}

		public RPCTable getRPCTable()
		{
			// A stored error takes priority over the result, so a failed call throws even after
			// the callback has fired.
			if (ex != null)
			{
				throw ex;
			}
			if (!isCalledBack())
			{
				throw new DceAsyncInProgressException(funcName);
			}
			return rpcTable;
		}

		public virtual void setThreadID(string threadID)
		{
			this.threadID = threadID;
		}

		public virtual string getThreadID()
		{
			return threadID;
		}
		
		/// <summary>
		/// Returns true once the cancel thread has started; it does not wait for the server to
		/// confirm.
		/// </summary>
		public virtual bool cancel()
		{
			//
			// if the caller is already called back, it cannot be cancelled
			//
			if (isCalledBack())
			{
				// A call that has already been answered can't be cancelled and is reported as not
				// found.
				throw new DceAsyncRPCNotFoundException();
			}
			
			AsyncReceiveThread activeThread = AsyncThreadRepository.getInstance().get(threadID);
			
			//
			// try the cancel RPC if AsyncReceiveThread is exist (not completed yet)
			//
			if (activeThread != null)
			{
				// The cancel runs on its own thread so that cancel() returns without waiting on
				// the network.
				AsyncCancelThread cancelThread = new AsyncCancelThread(activeThread);
				
				//
				// invoke AsyncCancelThread
				//
				cancelThread.Start();
				
				canceled = true;
			}
			  // if your call-back functon is not exist, throw exception
			else
			{
				throw new DceAsyncRPCNotFoundException();
			}
			
			return canceled;
		}

		public virtual bool isCanceled()
		{
			return canceled;
		}
		
		public virtual void clear()
		{
			callBacked = false;
			rpcTable = null;
			ex = null;
		}

		public void callBack(RPCTable rpcTable)
		{
			// The table is stored and the flag set before callBack() runs, so the override can
			// call getRPCTable safely.
			this.rpcTable = rpcTable;
			callBacked = true;
			callBack();
		}

		public void setFuncName(string funcName)
		{
			this.funcName = funcName;
		}

		public void setException(DceException ex)
		{
			this.ex = ex;
		}

		//
		// ***** calleBacked *****
		//
		private bool callBacked = false;
		
		//
		// ***** rpcTable *****
		//
		private RPCTable rpcTable = null;
		
		//
		// ***** funcName *****
		//
		private string funcName = null;
		
		//
		// ***** dceException *****
		//
		private DceException ex = null;
		
		//
		// ***** canceled *****
		//
		private bool canceled = false;
		
		//
		// ***** threadID *****
		//
		private string threadID;
		//
		// end of private parameter
		//
	}
}
