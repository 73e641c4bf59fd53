/*
 * Holds one node of a name tree: a display name plus a changeable list of child nodes of the same
 * type, which the main page builds into a two-level tree for its tree view.
 */
using System.Collections.ObjectModel;

namespace SilverlightApplication1 {
    public class Branch {
        private string _name;
        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        private ObservableCollection<Branch> _children;
        public ObservableCollection<Branch> Children {
            get {
                return _children;
            }
            set {
                _children = value;
            }
        }

        public Branch(string name) {
            this.Name = name;
            // Children starts as an empty collection rather than null, so callers can add
            // sub-branches right after construction.
            this.Children = new ObservableCollection<Branch>();
        }

    }

}
