/*
 * Interns strings into a list in first-seen order and hands back each one's index. ToByteArray
 * writes the list as an int count followed by each string in BinaryWriter's length-prefixed form.
 * Aliases are kept apart in their own table.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRANIA.WeirdScript
{
	public sealed class StringListBuilder
	{
		List<string> stringList = new List<string>();
		Dictionary<string, int> stringTable = new Dictionary<string, int>();
		Dictionary<string, string> aliasTable = new Dictionary<string, string>();

		public void CreateAlias(string s, string target)
		{
			// Dictionary.Add throws if this alias is already defined.
			aliasTable.Add(s, target);
		}

		public string GetAlias(string s)
		{
			if (aliasTable.ContainsKey(s))
				return aliasTable[s];
			else
				return s;
		}

		public int GetOrCreateEntryForString(string s)
		{
			lock (stringTable)
			{
				// A repeated string returns its first index: "a", "b", "a" give 0, 1, 0.
				if (!stringTable.ContainsKey(s))
				{
					stringTable.Add(s, stringList.Count);
					stringList.Add(s);
				}

				return stringTable[s];
			}
		}

		public byte[] ToByteArray()
		{
			lock (stringTable)
			{
				MemoryStream ms = new MemoryStream(1024);
				BinaryWriter bw = new BinaryWriter(ms);

				bw.Write(stringList.Count);

				for (int i = 0; i < stringList.Count; i++)
				{
					bw.Write(stringList[i]);
				}

				var arr = ms.ToArray();
				ms.Dispose();
				return arr;
			}
		}
	}
}
