/*
 * Holds wizard pages in the order they were added and answers navigation queries. GetNext and
 * GetPrev find the current page's position and return the page next to it. They return null at
 * either end of the list, or when the page is not in the list at all.
 */
using System;
using System.Collections;
using Pelranix.Applications.Tobit2Exchange.Database;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
	public class WizardControlCollection
	{
		ArrayList m_List;

		public WizardControlCollection()
		{
			this.m_List = new ArrayList();
		}

		public WizardControl this[int index]
		{
			get
			{
				return this.m_List[index] as WizardControl;
			}
		}

		public int Count
		{
			get
			{
				return this.m_List.Count;
			}
		}

		public int IndexOf(WizardControl wizardControl)
		{
			return this.m_List.IndexOf(wizardControl);
		}

		public int Add(WizardControl wizardControl)
		{
			return this.m_List.Add(wizardControl);
		}

		public WizardControl GetNext(WizardControl current)
		{
			int currentIndex = this.m_List.IndexOf(current);
			// Example: with three pages, the last one has index 2, which fails 2 < 3-1, so the
			// result is null. An unknown page gives IndexOf -1, which the first test rejects.
			if ((currentIndex >= 0) && (currentIndex < this.m_List.Count-1))
			{
				return this[currentIndex+1];
			}
			else
			{
				return null;
			}
		}

		public WizardControl GetPrev(WizardControl current)
		{
			int currentIndex = this.m_List.IndexOf(current);
			if (currentIndex > 0)
			{
				return this[currentIndex-1];
			}
			else
			{
				return null;
			}
		}
	}
}
