/*
 * Keeps an in-memory list of SheetLayouts stored as XML files in a private and a public directory,
 * one LayoutItem per file, keyed by name and privacy. CheckDirectory rescans one directory and
 * reconciles the list with it. StopEvents and StartEvents batch Changed into one event per scan.
 * With watching on, FileSystemWatcher events either rescan at once on the watcher's thread or set
 * a flag that a Windows Forms timer turns into a rescan. Save writes a file and updates the list
 * itself only when there are no watchers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	public class LayoutItem
	{
		private SheetLayout m_Layout;
		private string m_Name;
		private bool m_Private;
		private DateTime m_CreateTime;
		private LayoutManager m_Manager;

		/// <summary>
		/// The manager passes the file's last write time as createTime, and CheckDirectory compares
		/// it to spot modified files.
		/// </summary>
		public LayoutItem(SheetLayout layout, string name, bool priv, DateTime createTime, LayoutManager manager)
		{
			m_Layout = layout;
			m_Name = name;
			m_Private = priv;
			m_CreateTime = createTime;
			m_Manager = manager;
		}

		public SheetLayout Layout
		{
			get
			{
				return m_Layout;
			}
			set
			{
				m_Layout = value;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public bool Private
		{
			get
			{
				return m_Private;
			}
			set
			{
				m_Private = value;
			}
		}

		public bool Public
		{
			get
			{
				return !m_Private;
			}
			set
			{
				m_Private = !value;
			}
		}

		public DateTime CreateTime
		{
			get
			{
				return m_CreateTime;
			}
			set
			{
				m_CreateTime = value;
			}
		}

		public LayoutManager Manager
		{
			get
			{
				return m_Manager;
			}
		}

		/// <summary>
		/// The display text adds the manager's private or public suffix to the name, so the item
		/// needs a manager.
		/// </summary>
		public override string ToString()
		{
			string ext;
			if (m_Private) ext = m_Manager.m_PrivateSuffix;
			else ext = m_Manager.m_PublicSuffix;

			return m_Name + ext;
		}
	}

	public class LayoutManager : IEnumerable
	{
		private const int DefaultTimerInterval = 500;

		private string m_PrivatePath;
		private string m_PublicPath;
		private string m_Extension;
		private bool m_IgnoreErrors;
		internal string m_PrivateSuffix;
		internal string m_PublicSuffix;

		private FileSystemWatcher m_WatcherPrivate;
		private FileSystemWatcher m_WatcherPublic;

		private bool m_PrivateChanged;
		private bool m_PublicChanged;

		private ArrayList m_List = new ArrayList();

		private Timer m_Timer;

		private bool m_StopEvents = false;
		private bool m_HasChanges = false;
		public event EventHandler Changed;

		/// <summary>
		/// One trailing separator is trimmed from each path so that later joins yield a single one.
		/// CheckDirectories then reads both directories, so a missing one throws unless createPath
		/// created it.
		/// </summary>
		public LayoutManager(string privatePath, string publicPath, string extension, string privateSuffix, string publicSuffix, bool createPath, bool ignoreErrors, bool watch, bool threadSafe)
		{
			m_PrivatePath = privatePath;
			if (m_PrivatePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				m_PrivatePath = m_PrivatePath.Substring(0, m_PrivatePath.Length - 1);
			}
			m_PublicPath = publicPath;
			if (m_PublicPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				m_PublicPath = m_PublicPath.Substring(0, m_PublicPath.Length - 1);
			}
			m_Extension = extension;
			m_IgnoreErrors = ignoreErrors;
			m_PrivateSuffix = privateSuffix;
			m_PublicSuffix = publicSuffix;
			if (createPath) CreateDirectories();
			CheckDirectories();

			if (watch)
			{
				m_WatcherPrivate = new FileSystemWatcher(m_PrivatePath, "*." + m_Extension);
				m_WatcherPrivate.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime | NotifyFilters.Security;
				m_WatcherPrivate.IncludeSubdirectories = false;
				m_WatcherPrivate.Changed += WatcherPrivate_Changed;
				m_WatcherPrivate.Created += WatcherPrivate_Changed;
				m_WatcherPrivate.Deleted += WatcherPrivate_Changed;
				m_WatcherPrivate.Renamed += WatcherPrivate_Renamed;
				m_WatcherPrivate.EnableRaisingEvents = true;

				m_WatcherPublic = new FileSystemWatcher(m_PublicPath, "*." + m_Extension);
				m_WatcherPublic.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime | NotifyFilters.Security;
				m_WatcherPublic.IncludeSubdirectories = false;
				m_WatcherPublic.Changed += WatcherPublic_Changed;
				m_WatcherPublic.Created += WatcherPublic_Changed;
				m_WatcherPublic.Deleted += WatcherPublic_Changed;
				m_WatcherPublic.Renamed += WatcherPublic_Renamed;
				m_WatcherPublic.EnableRaisingEvents = true;

				// FileSystemWatcher raises its events on thread-pool threads. With threadSafe the
				// handlers only set flags, and this timer does the rescans on its 500 ms tick on
				// the thread running the message loop.
				if (threadSafe)
				{
					m_Timer = new Timer();
					m_Timer.Interval = DefaultTimerInterval;
					m_Timer.Tick += Timer_Tick;
					m_Timer.Start();
				}
				else
				{
					m_Timer = null;
				}
			}
		}

		public LayoutItem this[int index]
		{
			get
			{
				return (LayoutItem)m_List[index];
			}
		}

		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		public int PrivateCount
		{
			get
			{
				int count = 0;
				foreach (LayoutItem item in m_List)
				{
					if (item.Private) count++;
				}
				return count;
			}
		}

		public int PublicCount
		{
			get
			{
				int count = 0;
				foreach (LayoutItem item in m_List)
				{
					if (item.Public) count++;
				}
				return count;
			}
		}

		/// <summary>
		/// The timer exists only when watch and threadSafe were both true; otherwise both accessors
		/// throw InvalidOperationException.
		/// </summary>
		public int TimerInterval
		{
			get
			{
				if (m_Timer == null) throw new InvalidOperationException("Timer is not used in this configuration");
				return m_Timer.Interval;
			}
			set
			{
				if (m_Timer == null) throw new InvalidOperationException("Timer is not used in this configuration");
				m_Timer.Interval = value;
			}
		}

		/// <summary>
		/// Linear search that returns the first item matching both name and privacy, or null.
		/// </summary>
		public LayoutItem GetLayoutItem(string name, bool priv)
		{
			foreach (LayoutItem item in m_List)
			{
				if ((item.Name == name) && (item.Private == priv)) return item;
			}
			return null;
		}

		#region --- Helper ---

		private void CreateDirectories()
		{
			DirectoryInfo info = new DirectoryInfo(m_PrivatePath);
			if (!info.Exists) info.Create();
			info = new DirectoryInfo(m_PublicPath);
			if (!info.Exists) info.Create();
		}

		protected void Add(LayoutItem item)
		{
			m_List.Add(item);
			OnChanged();
		}

		protected void Remove(LayoutItem item)
		{
			m_List.Remove(item);
			OnChanged();
		}

		public bool Contains(LayoutItem item)
		{
			return m_List.Contains(item);
		}

		#endregion --- Helper ---

		/// <summary>
		/// The file is named name plus "." plus the extension, so one name can exist once privately
		/// and once publicly.
		/// </summary>
		public void Save(SheetLayout layout, string name, bool priv)
		{
			string path;
			if (priv) path = m_PrivatePath + Path.DirectorySeparatorChar + name + "." + m_Extension;
			else path = m_PublicPath + Path.DirectorySeparatorChar + name + "." + m_Extension;
			layout.SaveXmlFile(path);
			// With watchers, the written file triggers a rescan that updates the list. Without
			// them, the stale item is dropped without an event, and Add raises one Changed for the
			// replacement.
			if (m_WatcherPrivate == null)
			{
				FileInfo info = new FileInfo(path);
				LayoutItem old = GetLayoutItem(name, priv);
				if (old != null) m_List.Remove(old);
				Add(new LayoutItem(layout, name, priv, info.LastWriteTime, this));
			}
		}

		#region --- Eventhandler ---

		/// <summary>
		/// While events are stopped a change is only recorded, so StartEvents can raise one Changed
		/// for the whole batch.
		/// </summary>
		protected virtual void OnChanged()
		{
			if (m_StopEvents) m_HasChanges = true;
			else if (Changed != null) Changed(this, null);
		}

		/// <summary>
		/// Not nestable: a second StopEvents is ignored, and the first StartEvents resumes events
		/// and raises the pending one.
		/// </summary>
		protected void StopEvents()
		{
			if (!m_StopEvents)
			{
				m_HasChanges = false;
				m_StopEvents = true;
			}

		}

		protected void StartEvents()
		{
			if (m_StopEvents)
			{
				m_StopEvents = false;
				if (m_HasChanges && (Changed != null)) Changed(this, null);
			}
		}
		#endregion

		public void CheckDirectories()
		{
			CheckDirectory(true);
			CheckDirectory(false);
		}

		protected void CheckDirectory(bool priv)
		{
			StopEvents();

			string path;
			if (priv) path = m_PrivatePath;
			else path = m_PublicPath;
			// A null or empty path skips the scan but still restarts events.
			if ((path != null) && (path != string.Empty))
			{
				ArrayList list = new ArrayList();

				DirectoryInfo info = new DirectoryInfo(path);
				FileInfo[] files = info.GetFiles("*." + m_Extension);
				foreach (FileInfo file in files)
				{
					string name = Path.GetFileNameWithoutExtension(file.Name);
					LayoutItem item = GetLayoutItem(name, priv);
					// A new file, or one whose last write time differs from its item's, is loaded
					// as a new item. The outdated item stays in m_List but is not in list, so the
					// sweep below removes it.
					if ((item == null) || (item.CreateTime != file.LastWriteTime))
					{
						try
						{
							SheetLayout layout = SheetLayout.FromXmlFile(file.FullName);
							item = new LayoutItem(layout, name, priv, file.LastWriteTime, this);
							Add(item);
						}
						catch (Exception e)
						{
							if (!m_IgnoreErrors) throw e;
							item = null;
						}
					}
					if (item != null) list.Add(item);
				}

				// Removes items of this privacy that were not seen in the scan; i advances only
				// when nothing was removed, because Remove shifts later items down.
				for (int i = 0; i < m_List.Count; )
				{
					LayoutItem item = (LayoutItem)m_List[i];
					if ((item.Private == priv) && (list.IndexOf(item) < 0)) Remove(item);
					else i++;
				}
			}

			StartEvents();
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		/// <summary>
		/// Each flag is cleared after its rescan, so several watcher events between ticks cause one
		/// rescan.
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			if (m_PrivateChanged)
			{
				CheckDirectory(true);
				m_PrivateChanged = false;
			}
			if (m_PublicChanged)
			{
				CheckDirectory(false);
				m_PublicChanged = false;
			}
		}

		/// <summary>
		/// With no timer, the whole private directory is rescanned on the watcher's thread for
		/// every Changed, Created or Deleted event.
		/// </summary>
		private void WatcherPrivate_Changed(object sender, FileSystemEventArgs e)
		{
			if (m_Timer != null) m_PrivateChanged = true;
			else CheckDirectory(true);
		}

		private void WatcherPublic_Changed(object sender, FileSystemEventArgs e)
		{
			if (m_Timer != null) m_PublicChanged = true;
			else CheckDirectory(false);
		}

		/// <summary>
		/// A rename is handled like any other change: the directory is rescanned rather than the
		/// item being renamed.
		/// </summary>
		private void WatcherPrivate_Renamed(object sender, RenamedEventArgs e)
		{
			if (m_Timer != null) m_PrivateChanged = true;
			else CheckDirectory(true);
		}

		private void WatcherPublic_Renamed(object sender, RenamedEventArgs e)
		{
			if (m_Timer != null) m_PublicChanged = true;
			else CheckDirectory(false);
		}

	}
}
