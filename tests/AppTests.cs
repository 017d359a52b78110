/*
 * Starts the application and checks the page through its text. StartApp creates App and calls
 * Start, and AssertPage matches the whole of RootVisual's text against the expected lines. The
 * tests cover the two trees at start, expanding items through IsExpanded, and an exception thrown
 * from a Startup handler, whose report is read back from standard error, where HtmlWindow.Eval
 * writes it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Telerik.Windows.Controls;
using Xunit;

namespace Image_SizeBinding_TemplateSelector.Tests
{
    public class AppTests
    {
        static App StartApp()
        {
            App app = new App();
            app.Start();
            return app;
        }

        /// <summary>
        /// Each [] in the lines stands for a picture drawn at its own size: /1.png 16x16 or /2.png 32x32.
        /// </summary>
        static void AssertPage(App app, params string[] lines)
        {
            // Regex.Escape leaves ']' alone, so each '[]' turns into '\[]' and is swapped for a
            // group matching either picture; for example the line '  [] 1' matches '  [/2.png
            // 32x32] 1'. The anchors added next make the lines cover the whole page.
            string pattern = Regex.Escape(string.Join(Environment.NewLine, lines)).Replace(@"\[]", @"\[(/1\.png 16x16|/2\.png 32x32)]");
            Assert.Matches("^" + pattern + "$", app.RootVisual.ToString());
        }

        [Fact]
        public void StartShowsRootInBothTrees()
        {
            AssertPage(StartApp(), "SizeBindingTree", "  [] 1", "TemplateSelectorTree", "  [] 1");
        }

        [Fact]
        public void ExpandingLoadsTwoChildrenOnceInEachTree()
        {
            App app = StartApp();
            MainPage page = (MainPage)app.RootVisual;
            RadTreeViewItem left = ((RadTreeView)page.FindName("SizeBindingTree")).Items[0];
            RadTreeViewItem right = ((RadTreeView)page.FindName("TemplateSelectorTree")).Items[0];

            // Expanding, collapsing and expanding again must not add the same two children a
            // second time.
            left.IsExpanded = true;
            left.IsExpanded = false;
            left.IsExpanded = true;
            left.Items[1].IsExpanded = true;
            right.IsExpanded = true;

            AssertPage(app, "SizeBindingTree", "  [] 1", "    [] 1.1", "    [] 1.2", "      [] 1.2.1", "      [] 1.2.2",
                "TemplateSelectorTree", "  [] 1", "    [] 1.1", "    [] 1.2");
        }

        [Fact]
        public void UnhandledErrorIsReportedToHostPage()
        {
            App app = new App();
            app.Startup += (sender, e) => throw new InvalidOperationException("a \"quoted\"\r\nline");
            TextWriter standardError = Console.Error;
            StringWriter error = new StringWriter();
            Console.SetError(error);
            try
            {
                app.Start();
            }
            finally
            {
                Console.SetError(standardError);
            }

            // The expected text has the double quotes turned into single ones and the line break
            // into an escaped \n, so the message fits inside a JavaScript string.
            Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted'\\nline", error.ToString());
        }
    }
}
