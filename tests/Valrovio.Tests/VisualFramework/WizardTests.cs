/*
 * Tests the Wizard's page navigation on three pages, the last of which is a finish page. Next and
 * Back raise the leaving page's Close event, whose PageEventArgs.Page names the destination, and
 * then the arrived page's Show event. Handlers may change that destination. The tests cover plain
 * steps, redirecting and holding, stopping on the finish page, and removing the shown page.
 */
using System.Collections.Generic;
using Valrovio.VisualFramework.Controls.Wizard;
using Xunit;

namespace Valrovio.Tests.VisualFramework
{
    public class WizardTests
    {
        private static Wizard MakeWizard(out WizardPage first, out WizardPage second, out WizardPage last)
        {
            Wizard wizard = new Wizard();
            first = new WizardPage();
            second = new WizardPage();
            last = new WizardPage { IsFinishPage = true };
            // Pages are added both as child controls and to Pages; setting PageIndex to 0
            // afterwards shows the first page.
            wizard.Controls.AddRange(new System.Windows.Forms.Control[] { first, second, last });
            wizard.Pages.AddRange(new WizardPage[] { first, second, last });
            wizard.PageIndex = 0;
            return wizard;
        }

        [Fact]
        public void NextAndBackWalkThePagesAndRaiseTheirEvents()
        {
            WizardPage first, second, last;
            Wizard wizard = MakeWizard(out first, out second, out last);
            List<string> events = new List<string>();
            // Each handler records its event name. The Close handlers also record whether e.Page
            // already names the destination page.
            first.CloseFromNext += (s, e) => events.Add("first.CloseFromNext->" + (e.Page == second));
            second.ShowFromNext += (s, e) => events.Add("second.ShowFromNext");
            second.CloseFromBack += (s, e) => events.Add("second.CloseFromBack->" + (e.Page == first));
            first.ShowFromBack += (s, e) => events.Add("first.ShowFromBack");

            wizard.Next();
            Assert.Equal(1, wizard.PageIndex);
            Assert.True(second.Visible);
            Assert.False(first.Visible);
            wizard.Back();
            Assert.Equal(0, wizard.PageIndex);

            // Order matters: the leaving page closes before the target page shows, in both
            // directions.
            Assert.Equal(new[] { "first.CloseFromNext->True", "second.ShowFromNext", "second.CloseFromBack->True", "first.ShowFromBack" }, events);
        }

        [Fact]
        public void CloseHandlersRedirectOrHoldThePage()
        {
            WizardPage first, second, last;
            Wizard wizard = MakeWizard(out first, out second, out last);
            bool lastShown = false, secondShown = false;
            last.ShowFromNext += (s, e) => lastShown = true;
            second.ShowFromNext += (s, e) => secondShown = true;

            // A handler may skip a page...
            first.CloseFromNext += (s, e) => e.Page = last;
            wizard.Next();
            Assert.Equal(2, wizard.PageIndex);
            Assert.True(lastShown);
            Assert.False(secondShown);

            // ...or keep the wizard where it is (e.g. invalid input).
            last.CloseFromBack += (s, e) => e.Page = last;
            wizard.Back();
            Assert.Equal(2, wizard.PageIndex);
        }

        [Fact]
        public void FinishPageEndsTheWalk()
        {
            WizardPage first, second, last;
            Wizard wizard = MakeWizard(out first, out second, out last);
            PageEventArgs closing = null;
            last.CloseFromNext += (s, e) => closing = e;
            wizard.PageIndex = 2;

            wizard.Next();

            Assert.NotNull(closing);
            // Next on the finish page still raises CloseFromNext, but with a null Page, and the
            // index does not move.
            Assert.Null(closing.Page);
            Assert.Equal(2, wizard.PageIndex);
        }

        [Fact]
        public void RemovingTheShownPageShowsItsNeighbour()
        {
            WizardPage first, second, last;
            Wizard wizard = MakeWizard(out first, out second, out last);
            wizard.PageIndex = 2;

            // Removing the page being shown moves to the one before it, at index 1, and makes that
            // page visible.
            wizard.Pages.Remove(last);

            Assert.Equal(1, wizard.PageIndex);
            Assert.True(second.Visible);
        }
    }
}
