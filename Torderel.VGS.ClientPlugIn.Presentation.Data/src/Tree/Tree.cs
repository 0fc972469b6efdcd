/*
 * Models a tree of checkable elements. Tree holds the root elements, and each TreeElement holds
 * its children and a reference to its parent. CheckedElements walks every root's subtree depth
 * first and yields the elements whose IsChecked is true. The check state has three values, but no
 * state is passed between parents and children; only IsChecked raises change notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Torderel.VGS.ClientPlugIn.Presentation.Data
{
    /// <summary>
    /// A tree of checkable elements (TreeComboBox).
    /// </summary>
    public class Tree
    {
        public ObservableCollection<TreeElement> Children { get; } = new ObservableCollection<TreeElement>();

        /// <summary>All checked elements, depth first.</summary>
        public IEnumerable<TreeElement> CheckedElements => Children.SelectMany(c => c.SelfAndDescendants).Where(e => e.IsChecked == true);

        /// <summary>
        /// Root elements get a null parent, which is how they differ from elements added through
        /// TreeElement.Add.
        /// </summary>
        public TreeElement Add(string name, object value = null)
        {
            var element = new TreeElement(name, value, null);
            Children.Add(element);
            return element;
        }
    }

    public class TreeElement : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts unchecked; null is the indeterminate state, and it does not count as checked in
        /// CheckedElements.
        /// </summary>
        private bool? isChecked = false;

        public TreeElement(string name, object value, TreeElement parentTreeElement)
        {
            Name = name;
            Value = value;
            ParentTreeElement = parentTreeElement;
        }

        public string Name { get; }

        public object Value { get; }

        public TreeElement ParentTreeElement { get; }

        public ObservableCollection<TreeElement> Children { get; } = new ObservableCollection<TreeElement>();

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                // Returning on an equal value keeps bindings from receiving a notification when
                // nothing changed.
                if (isChecked == value)
                    return;
                isChecked = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
            }
        }

        public TreeElement Add(string name, object value = null)
        {
            var element = new TreeElement(name, value, this);
            Children.Add(element);
            return element;
        }

        /// <summary>
        /// Recursive and lazy, with each element before its children: root A with children B (child
        /// C) and D yields A, B, C, D. The walk is done again on every enumeration.
        /// </summary>
        internal IEnumerable<TreeElement> SelfAndDescendants => new[] { this }.Concat(Children.SelectMany(c => c.SelfAndDescendants));

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
