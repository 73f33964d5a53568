/*
 * Copies a contiguous slice of a generic list, an array, an ArrayList or a DataTable into a new
 * container of the same kind. The three-argument methods clamp the length to the items left after
 * startIndex. They return an empty result when startIndex is out of range or length is not
 * positive. The two-argument generic overload takes everything from startIndex onward by passing
 * the remaining count to the three-argument one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace ObriFen.ParseLabel.common.Utility
{
	/// <summary>
	/// 泛型列表的截取操作
	/// </summary>
	public class CollectionHelper<T>
	{
		public static List<T> SubList(List<T> orgList, int startIndex)
		{
			// With Count 5 and startIndex 2 this gives 3, so indices 2 to 4 are copied; an
			// out-of-range startIndex is rejected by the called overload.
			int length = orgList.Count - startIndex;
			return SubList(orgList, startIndex, length);
		}

		public static List<T> SubList(List<T> orgList, int startIndex, int length)
		{
			List<T> retList = new List<T>();
			if( startIndex >= 0 && startIndex < orgList.Count && length > 0)
			{
				// Clamping keeps the loop inside the list: with Count 10, startIndex 8 and length
				// 5, length becomes 2 and indices 8 and 9 are copied.
				if(startIndex + length > orgList.Count)
					length = orgList.Count - startIndex;

				for(int i = 0; i < length; i ++)
				{	
					retList.Add(orgList[i + startIndex]);
				}
			}
			return retList;
		}
	}

	public class CollectionHelper
	{

		/// <summary>
		/// 从数组中抽取指定元素
		/// </summary>
		public static Array SubArray(Array orgArray, int startIndex, int length)
		{
			ArrayList retArray = new ArrayList();
			if( startIndex >= 0 && startIndex < orgArray.Length && length > 0)
			{
				if(startIndex + length > orgArray.Length)
					length = orgArray.Length - startIndex;

				for(int i = 0; i < length; i ++)
				{	
					retArray.Add(orgArray.GetValue(i + startIndex));
				}
			}
			// ArrayList.ToArray returns an object array, whatever the element type of the source
			// array.
			return retArray.ToArray();
		}


		/// <summary>
		/// 从列表中抽取指定元素
		/// </summary>
		public static ArrayList SubList(ArrayList orgList, int startIndex, int length)
		{
			ArrayList retList = new ArrayList();
			if( startIndex >= 0 && startIndex < orgList.Count && length > 0)
			{
				if(startIndex + length > orgList.Count)
					length = orgList.Count - startIndex;

				for(int i = 0; i < length; i ++)
				{	
					retList.Add(orgList[i + startIndex]);
				}
			}
			return retList;
		}

		/// <summary>
		/// 从表中抽取指定行
		/// </summary>
		public static DataTable SubTable(DataTable orgTable, int startIndex, int length)
		{
			// Clone copies only the schema, so a rejected range still yields an empty table with
			// the same columns.
			DataTable retTable = orgTable.Clone();
			if( startIndex >= 0 && startIndex < orgTable.Rows.Count && length > 0)
			{
				if(startIndex + length > orgTable.Rows.Count)
					length = orgTable.Rows.Count - startIndex;
				for(int i = 0; i < length; i ++)
				{	
					retTable.ImportRow(orgTable.Rows[i + startIndex]);
				}
			}
			return retTable;
		}
	}
}
