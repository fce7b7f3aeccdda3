/*
 * Bounded history: Add drops the oldest item once the count reaches the capacity, and GetList
 * returns a snapshot array from oldest to newest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

   public class RingBuffer<T>
    {
        private Queue<T> _list;
        private int maxcnt;
        public RingBuffer(Int32 count)
        {
            _list = new Queue<T>(count);
            maxcnt = count;
        }
        public void Add(T item)
        {
            // With capacity 3, adding a, b, c, d leaves b, c, d.
            if (_list.Count >= maxcnt)
            {
                _list.Dequeue();
            }
            _list.Enqueue(item);
        }
        public T[] GetList()
        {
            return _list.ToArray();
        }
        public void Clear()
        {
            _list.Clear();
        }
    }
