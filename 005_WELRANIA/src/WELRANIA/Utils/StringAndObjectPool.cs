/*
 * Keeps two two-way maps, one giving strings compact UInt16 indexes and one giving objects Int32
 * indexes, so either side can be looked up from the other. Strings get indexes in arrival order
 * and can be written out as a table and read back into a pool; objects are added with a generated
 * index or one supplied by the caller, and can be removed. Each forward and reversed dictionary
 * pair is updated together so the two stay mirror images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.Utils
{
    /// <summary>
    /// A container to hold strings as indexes, etc.
    /// </summary>
    internal class StringAndObjectPool
    {
        private Dictionary<String, UInt16> stringTable = new Dictionary<string, ushort>();
        private Dictionary<UInt16, String> stringTableReversed = new Dictionary<ushort, string>();

        private Dictionary<object, Int32> objectTable = new Dictionary<object, int>();
        private Dictionary<Int32, object> objectTableReversed = new Dictionary<Int32, object>();

        /// <summary>
        /// Returns the existing index for a known string, otherwise assigns the next one, equal to
        /// the current count; strings are never removed, so indexes run 0, 1, 2 without gaps.
        /// </summary>
        public UInt16 GetIndex(String str)
        {
            if (!stringTable.ContainsKey(str))
            {
                // In the default unchecked context, at 65,536 strings the cast wraps to 0, which
                // differs from the count and triggers the OverflowException instead of reusing
                // index 0.
                UInt16 newVal = (UInt16)stringTable.Count;
                
                if (newVal != stringTable.Count)
                {
                    throw new OverflowException("Too many strings.");
                }
    
                stringTable.Add(str, newVal);
                stringTableReversed.Add(newVal, str);
            }

            return stringTable[str];
        }

        /// <summary>
        /// Unknown indexes yield null rather than throwing.
        /// </summary>
        public string GetString(UInt16 index)
        {
            if (stringTableReversed.ContainsKey(index))
            {
                return stringTableReversed[index];
            }

            return null;
        }

        /// <summary>
        /// The stream is left positioned after the written data, so a reader has to rewind it
        /// first; 10 KiB is only the initial capacity.
        /// </summary>
        public MemoryStream GetStringTableData()
        {
            MemoryStream output = new MemoryStream(1024 * 10);
            BinaryWriter bw = new BinaryWriter(output);
            WriteStringTable(bw);

            return output;
        }

        public void WriteStringTableData(Stream s)
        {
            BinaryWriter bw = new BinaryWriter(s);
            WriteStringTable(bw);
        }

        /// <summary>
        /// Layout is a UInt16 entry count, then for each entry a length-prefixed string and its
        /// UInt16 index, which ReadStringTable reads back in the same order.
        /// </summary>
        private void WriteStringTable(BinaryWriter bw)
        {
            bw.Write((UInt16)this.stringTable.Count);
            foreach (KeyValuePair<String, UInt16> pair in this.stringTable)
            {
                bw.Write(pair.Key);
                bw.Write(pair.Value);
            }
        }

        /// <summary>
        /// Adds entries to whatever the pool already holds; a string or index already present makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public void ReadStringTable(BinaryReader br)
        {
            Int32 count = br.ReadUInt16();

            for (int i = 0; i < count; ++i)
            {
                String key = br.ReadString();
                UInt16 val = br.ReadUInt16();
                this.stringTable.Add(key, val);
                this.stringTableReversed.Add(val, key);
            }
        }

        /// <summary>
        /// With objects at 0, 1 and 2 and the one at 1 removed, the count is 2 but index 2 is still
        /// live, so the loop moves on to 3. Adding an object already in the pool throws.
        /// </summary>
        public int AddObject(Object obj)
        {
            if (!this.objectTable.ContainsKey(obj))
            {
                // After RemoveObject the count can match a live index, so the next index not in use
                // is taken instead.
                int newVal = this.objectTable.Count;
                while (this.objectTableReversed.ContainsKey(newVal))
                {
                    ++newVal;
                }

                this.objectTable.Add(obj, newVal);
                this.objectTableReversed.Add(newVal, obj);

                return newVal;
            }
            else
            {
                throw new InvalidOperationException("Duplicate object.");
            }
        }

        /// <summary>
        /// A negative index is silently ignored; the index is not checked against generated ones,
        /// and a repeated object or index throws from Dictionary.Add.
        /// </summary>
        public void AddObjectAsIndex(Object obj, int index)
        {
            if (index >= 0)
            {
                this.objectTable.Add(obj, index);
                this.objectTableReversed.Add(index, obj);
            }
        }

        /// <summary>
        /// Removing an object that is not present does nothing; otherwise both directions are
        /// cleared together.
        /// </summary>
        public void RemoveObject(Object obj)
        {
            if (this.objectTable.ContainsKey(obj))
            {
                int index = this.objectTable[obj];
                this.objectTable.Remove(obj);
                this.objectTableReversed.Remove(index);
            }
        }

        /// <summary>
        /// Returns -1 for objects not in the pool, matching the negative indexes that GetObject and
        /// AddObjectAsIndex treat as no entry.
        /// </summary>
        public int GetObjectIndex(Object obj)
        {
            if (this.objectTable.ContainsKey(obj))
            {
                return this.objectTable[obj];
            }
            else
            {
                return -1;
            }
        }

        public Object GetObject(int index)
        {
            if (index >= 0 && this.objectTableReversed.ContainsKey(index))
            {
                return this.objectTableReversed[index];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// hasEntry reports whether the index was found, so callers need not rely on a null return
        /// to detect a miss.
        /// </summary>
        public Object GetObject(int index, out bool hasEntry)
        {
            if (index >= 0 && this.objectTableReversed.ContainsKey(index))
            { 
                hasEntry = true;
                return this.objectTableReversed[index];
            }
            else
            {
                hasEntry = false;
                return null;
            }
        }
    }
}
