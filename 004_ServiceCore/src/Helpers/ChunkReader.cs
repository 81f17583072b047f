/*
 * Splits a list into consecutive sub-lists of ChunkSize items, handing out one per Read call. A
 * cursor shared by Read, Init and Reset tracks progress, so Init or a constructor with data must
 * come before Read.
 */
using System;
using System.Collections.Generic;

namespace ServiceCore.Helpers
{
    public class ChunkReader<T>
    {
        List<T> _data;
        int _pos;

        public int Count
        {
            get { return _data.Count; }
        }

        public int ChunkSize { get; set; }

        /// <summary>
        /// Example: 45 items with ChunkSize 20 give ceiling(2.25) = 3 chunks of 20, 20 and 5.
        /// </summary>
        public int ChunksCount
        {
            get
            {
                int count = _data.Count;
                if (count != 0)
                    return (int)Math.Ceiling((double)(count) / ChunkSize);
                return 0;

            }
        }

        public ChunkReader()
        {
            ChunkSize = 20;
        }

        public ChunkReader(List<T> data)
            : this()
        {
            Init(data);
        }

        public ChunkReader(List<T> data, int chunkSize)
            : this()
        {
            ChunkSize = chunkSize;
            Init(data);
        }

        public void Init(List<T> data)
        {
            _data = data;
            _pos = 0;
        }

        public void Reset()
        {
            _pos = 0;
        }

        /// <summary>
        /// Returns false with a null chunk once the cursor reaches the end; a change to ChunkSize
        /// takes effect at the next call.
        /// </summary>
        public bool Read(out List<T> chunk)
        {
            int count = _data.Count;
            if (_pos >= count)
            {
                chunk = null;
                return false;
            }

            chunk = new List<T>();

            // end may run past the list; the count check stops the last, shorter chunk. The list
            // is held by reference, so changes to it show up in later reads.
            int end = _pos + ChunkSize;

            for (int i = _pos; i < count && i < end; i++, _pos++)
            {
                chunk.Add(_data[_pos]);
            }

            return true;
        }
    }
}
