/*
 * Typed list of WizardPage owned by a Wizard. It keeps the wizard's PageIndex on a page as pages
 * come and go: an insert makes the new page current, and removing the current page selects the
 * page that moves into its slot, or the new last page if the removed one was at the end.
 */
using System;
using System.Collections;

namespace Valrovio.VisualFramework.Controls.Wizard
{
	public class PageCollection : CollectionBase
	{
		private Valrovio.VisualFramework.Controls.Wizard.Wizard vParent;

		public PageCollection(Valrovio.VisualFramework.Controls.Wizard.Wizard parent)
		{
			vParent = parent;
		}

		public Valrovio.VisualFramework.Controls.Wizard.Wizard Parent
		{
			get
			{
				return vParent;
			}
		}

		public WizardPage this[int index]
		{
			get
			{
				return (WizardPage)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		
		public int Add(WizardPage value)
		{			
			int i = List.Add(value);
			return i;
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage p in pages)
			{
				Add(p);
			}
		}

		public int IndexOf(WizardPage value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, WizardPage value)
		{
			List.Insert(index, value);
		}

		public void Remove(WizardPage value)
		{
			List.Remove(value);
		}

		public bool Contains(WizardPage value)
		{
			return List.Contains(value);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			// Add, AddRange and Insert all arrive here, so after AddRange the last page added is
			// current.
			vParent.PageIndex = index;
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			// Removing a page other than the current one leaves PageIndex untouched, even when
			// that page came before it.
			if (vParent.PageIndex == index)
			{
				if (index < InnerList.Count)
				{
					vParent.PageIndex = index;
				}
				else
				{
					// Example: with three pages and index 2 current, removing it leaves a count of
					// 2; 2 is not below 2, so PageIndex becomes 1. Removing the only page gives
					// -1.
					vParent.PageIndex = (InnerList.Count - 1);
				}
			}
		}
	}
}
