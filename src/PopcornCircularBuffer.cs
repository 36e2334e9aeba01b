using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds at most a fixed number of items; adding to a full buffer overwrites the oldest item.
/// The type sets the enumeration order: FIFO runs from oldest to newest, LIFO from newest to
/// oldest.
/// </summary>
public class PopcornCircularBuffer<T> : IEnumerable<T>
{
	public enum TYPE
	{
		FIFO,
		LIFO
	}

	private readonly T[] m_items;
	private readonly TYPE m_type;

	/// <summary>
	/// Index of the oldest item.
	/// </summary>
	private int m_start;
	private int m_count;

	public PopcornCircularBuffer(int capacity, TYPE type)
	{
		m_items = new T[capacity];
		m_type = type;
	}

	public int Count
	{
		get { return m_count; }
	}

	public bool Full
	{
		get { return m_count == m_items.Length; }
	}

	public void Add(T item)
	{
		if (Full)
		{
			m_items[m_start] = item;
			m_start = (m_start + 1) % m_items.Length;
		}
		else
		{
			m_items[(m_start + m_count) % m_items.Length] = item;
			++m_count;
		}
	}

	public void Clear()
	{
		m_start = 0;
		m_count = 0;
	}

	public IEnumerator<T> GetEnumerator()
	{
		for (int i = 0; i < m_count; ++i)
		{
			int offset = m_type == TYPE.FIFO ? i : m_count - 1 - i;
			yield return m_items[(m_start + offset) % m_items.Length];
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
