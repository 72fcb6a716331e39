// Stand-in for the C++/CLI STL/CLR containers (cliext) that the form keeps: a list of strings
// walked with begin/end iterators (the recent files), and the selection lists.
using System;
using System.Collections.Generic;

namespace cliext
{
	namespace impl
	{
		public class StringListImpl : IDisposable
		{
			protected readonly List<string> items = new List<string>();

			public StringListIterator begin() { return new StringListIterator(items, 0); }
			public StringListIterator end() { return new StringListIterator(items, items.Count); }
			public int size() { return items.Count; }
			public void push_front(string value) { items.Insert(0, value); }
			public void remove(string value) { items.RemoveAll(s => s == value); }
			public void pop_back() { items.RemoveAt(items.Count - 1); }
			public void Dispose() { items.Clear(); }
		}
	}

	public class StringListIterator
	{
		private readonly List<string> items;
		private int index;

		public StringListIterator(List<string> items, int index)
		{
			this.items = items;
			this.index = index;
		}

		public bool equal_to(StringListIterator other) { return items == other.items && index == other.index; }
		public void next() { index++; }
		public string get_cref() { return items[index]; }
	}

	public class RecentFileList : impl.StringListImpl
	{
	}

	public class SelectionList : IDisposable
	{
		public void Dispose() { }
	}
}
