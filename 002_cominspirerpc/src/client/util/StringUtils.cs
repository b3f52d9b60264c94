/*
 * split cuts a string at every occurrence of one character and keeps empty pieces; the private
 * methods run a fixed sequence of collection operations and discard the results.
 */
namespace com.inspire.rpc.client.util
{
	using System;
	public class StringUtils
	{
		/// <summary>
		/// A string with k delimiters yields k + 1 pieces: "a||b|" gives a, empty, b, empty, and an
		/// empty string gives one empty piece. The int delimiter is cast to char.
		/// </summary>
		public static System.String[] split(System.String src, int delimita)
		{
			System.Collections.IList vec = new System.Collections.ArrayList();
			
			for (int i = 0; true; )
			{
				int j = src.IndexOf((char) delimita, i);
				if (j == - 1)
				{
					System.String s = src.Substring(i);
					if (s != null)
					{
						vec.Add(s);
					}
					break;
				}
				else
				{
					vec.Add(src.Substring(i, j - i));
					// Restarting just past the delimiter makes consecutive delimiters yield empty
					// pieces.
					i = j + 1;
				}
			}
			
			return (System.String[]) SupportClass.ICollectionSupport.ToArray(vec, new System.String[0]);
		}
		
		private static void  isUsableArrayList()
		{
			System.Collections.IList testList = new System.Collections.ArrayList();
			
			testList.Add("list");
			System.Object value = testList[0];
			testList.RemoveAt(0);
			testList.Clear();
			int test1 = testList.Count;
		}
		
		/// <summary>
		/// Runs the same steps as isUsableArrayList, also on an ArrayList.
		/// </summary>
		private static void  isUsableLinkedList()
		{
			System.Collections.IList testList = new System.Collections.ArrayList();
			
			testList.Add("list");
			System.Object value = testList[0];
			testList.RemoveAt(0);
			testList.Clear();
			int test1 = testList.Count;
		}
		
		private static void  isUsableHashMap()
		{
			System.Collections.IDictionary testHashmap = new System.Collections.Hashtable();
			
			testHashmap["key"] = "value";
			System.Object value = testHashmap["key"];
			testHashmap.Remove("key");
			testHashmap.Clear();
			int test1 = testHashmap.Count;
		}
		
		private static void  isUsableSet()
		{
			SupportClass.SetSupport testSet = new SupportClass.HashSetSupport();
			
			testSet.Add("set");
			testSet.Clear();
			int test1 = testSet.Count;
		}
	}
}
