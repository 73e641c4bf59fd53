using System;
using System.IO;
using System.Windows.Controls;
using Xunit;

namespace SilverlightApplication1.Tests {
    public class AppTests {
        [Fact]
        public void StartShowsTheBranchesAndButton1KeepsThoseHolding11() {
            var output = new StringWriter();
            Console.SetIn(new StringReader("button1\n"));
            Console.SetOut(output);
            App.Main();
            Assert.Equal("Br 1,Br 11,Br 111,Br 2,Br 211,[Button],Br 11,Br 111,Br 211,[Button],", output.ToString().Replace(Environment.NewLine, ","));
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePageScript() {
            var error = new StringWriter();
            Console.SetIn(new StringReader(""));
            Console.SetError(error);
            App.Main();
            var button = (Button)App.Current.RootVisual.FindName("button1");
            button.Click += (sender, e) => throw new Exception("a \"b\" \\ c\r\nd");
            button.OnClick();
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b' \\\\ c\\nd", error.ToString());
        }
    }
}
