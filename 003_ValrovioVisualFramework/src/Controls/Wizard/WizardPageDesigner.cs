/*
 * Adds a design-time "Remove Page" verb to a wizard page. Its handler, inside one designer
 * transaction, either takes the page out of its parent Wizard's Pages list and Controls and
 * destroys it through the designer host, or simply disposes it when the parent is not a Wizard.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
namespace Valrovio.VisualFramework.Controls.Wizard
{
	/// <summary>
	/// Summary description for WizardPageDesigner.
	/// </summary>
	public class WizardPageDesigner : ParentControlDesigner
	{
		/// <summary>
		/// Each read of Verbs builds a new collection holding only this verb.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get 
			{
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb("Remove Page", new System.EventHandler(this.handleRemovePage)));
				return verbs;	
			}
	
		}

		private void handleRemovePage(object sender, System.EventArgs e)
		{
			WizardPage page = this.Control as WizardPage;
			IDesignerHost host = (IDesignerHost) this.GetService (typeof(IDesignerHost));
			IComponentChangeService changeService = (IComponentChangeService) this.GetService(typeof(IComponentChangeService));
			DesignerTransaction myTransaction = host.CreateTransaction("Remove Page"); 
			if (page.Parent is Wizard)
			{
				Wizard wizard = page.Parent as Wizard;
				// The Changing and Changed notifications bracket both removals so the designer
				// records the wizard's new state.
				changeService.OnComponentChanging(wizard,null);
				wizard.Pages.Remove(page);
				wizard.Controls.Remove(page);
				changeService.OnComponentChanged(wizard,null,null,null);
				host.DestroyComponent(page);
			}
			else
			{
				changeService.OnComponentChanging(page,null);
				page.Dispose();
				changeService.OnComponentChanged(page,null,null,null);
			}
			myTransaction.Commit();
		}
	}
}
