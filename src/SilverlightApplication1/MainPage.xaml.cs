/*
 * Builds a fixed list of five top-level branches, each with two sub-branches, and shows it in a
 * tree view. A button click then narrows the view to top-level branches whose names contain "11".
 * The full list stays in one field, so filtering reads from it and never removes items.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1 {
    public partial class MainPage : UserControl {
        private ObservableCollection<Branch> SampleVM;

        public MainPage() {
            InitializeComponent();

            SampleVM = new ObservableCollection<Branch>();
            Branch b = new Branch("Br 1");
            b.Children.Add(new Branch("Sub 1.1"));
            b.Children.Add(new Branch("Sub 1.2"));
            SampleVM.Add(b);

            b = new Branch("Br 11");
            b.Children.Add(new Branch("Sub 11.1"));
            b.Children.Add(new Branch("Sub 11.2"));
            SampleVM.Add(b);

            b = new Branch("Br 111");
            b.Children.Add(new Branch("Sub 111.1"));
            b.Children.Add(new Branch("Sub 111.2"));
            SampleVM.Add(b);

            b = new Branch("Br 2");
            b.Children.Add(new Branch("Sub 2.1"));
            b.Children.Add(new Branch("Sub 2.2"));
            SampleVM.Add(b);

            b = new Branch("Br 211");
            b.Children.Add(new Branch("Sub 211.1"));
            b.Children.Add(new Branch("Sub 211.2"));
            SampleVM.Add(b);

            // Items already in the control must be cleared before ItemsSource is assigned, since
            // the control throws when both are in use.
            SampleTreeView.Items.Clear();
            SampleTreeView.ItemsSource = SampleVM;
        }

        private void button1_Click(object sender, RoutedEventArgs e) {
            SampleTreeView.ItemsSource = null;
            // Only top-level names are tested: "Br 11", "Br 111" and "Br 211" match, while "Br 1"
            // and "Br 2" do not.
            SampleTreeView.ItemsSource = SampleVM.Where(b => b.Name.IndexOf("11") > -1);
        }
    }
}
