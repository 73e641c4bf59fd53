/*
 * Drives the app through the console host: Start feeds lines as standard input, runs App.Main and
 * returns the output with newlines turned into commas. One test compares the screens before and
 * after entering button1; the other makes button1's click throw and checks the start of standard
 * error.
 */
using System;
using System.IO;
using System.Windows.Controls;
using Xunit;

namespace SilverlightApplication1.Tests {
    public class AppTests {
        private static string Start(string input) {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            App.Main();
            return output.ToString().Replace(Environment.NewLine, ",");
        }

        [Fact]
        public void StartShowsTheBranchesAndButton1KeepsThoseHolding11() {
            Assert.Equal("Br 1,Br 11,Br 111,Br 2,Br 211,[Button],Br 11,Br 111,Br 211,[Button],", Start("button1\n"));
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePageScript() {
            var error = new StringWriter();
            Console.SetError(error);
            Start("");
            var button = (Button)App.Current.RootVisual.FindName("button1");
            button.Click += (sender, e) => throw new Exception("a \"b\" \\ c\r\nd");
            button.OnClick();
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b' \\\\ c\\nd", error.ToString());
        }
    }
}
