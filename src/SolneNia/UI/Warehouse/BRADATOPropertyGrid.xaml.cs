/*
 * Property grid that builds a tree of PropertyField entries from SelectedObject and shows a
 * filtered list of them. Setting SelectedObject disposes the old tree, builds a new root and sets
 * Properties to its children. That change, like a change to Filter, recomputes FilteredProperties.
 * When the selected object raises change notifications, a ShaderData change to Typecode or Count
 * rebuilds the tree. Key and mouse handlers adjust how the numpad minus key and the mouse wheel
 * behave inside the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SolneNia.Data.IO.Material;

namespace SolneNia.UI.Warehouse
{
    /// <summary>
    /// Interaction logic for BRADATOPropertyGrid.xaml
    /// </summary>
    public partial class BRADATOPropertyGrid : UserControl
    {
        /// <summary>
        /// Root of the current tree; it is disposed whenever a new SelectedObject replaces it.
        /// </summary>
        PropertyField root;
        public static readonly DependencyProperty SelectedObjectProperty =
           DependencyProperty.Register("SelectedObject", typeof(object), typeof(BRADATOPropertyGrid), new PropertyMetadata(null));

        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("Filter", typeof(String), typeof(BRADATOPropertyGrid), new PropertyMetadata(String.Empty));

        public static readonly DependencyProperty PropertiesProperty =
            DependencyProperty.Register("Properties", typeof(IEnumerable<PropertyField>), typeof(BRADATOPropertyGrid), new PropertyMetadata(new PropertyField[0]));

        public static readonly DependencyProperty FilteredPropertiesProperty =
            DependencyProperty.Register("FilteredProperties", typeof(IEnumerable<PropertyField>), typeof(BRADATOPropertyGrid), new PropertyMetadata(Enumerable.Empty<PropertyField>()));

        public BRADATOPropertyGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object whose PropertyChanged event the grid is subscribed to, kept so the handler
        /// can be detached later.
        /// </summary>
        private INotifyPropertyChanged lastInp;

        /// <summary>
        /// Marks a key-up of numpad minus as handled, so it goes no further up the element tree.
        /// </summary>
        private void KeyUp_Handler(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Subtract)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Numpad minus replaces the selected text with '-' and puts the caret after it. With
        /// "12.5" and the caret at 0 this gives "-12.5" with the caret at 1; with "12.5" and "2."
        /// selected (start 1, length 2) it gives "1-5" with the caret at 2.
        /// </summary>
        private void txtAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Subtract)
            {
                TextBox textBox = sender as TextBox;
                int originalSelectionStart = textBox.SelectionStart;
                int originalEnd = textBox.SelectionStart + textBox.SelectionLength;
                string left = textBox.Text.Substring(0, textBox.SelectionStart);
                string right = textBox.Text.Substring(originalEnd, textBox.Text.Length - originalEnd);
                textBox.Text = left + '-' + right;
                textBox.SelectionStart = originalSelectionStart + 1;
                // Marking the event handled keeps the normal text input from inserting a second
                // character.
                e.Handled = true;
            }
        }

        public object SelectedObject
        {
            get
            {
                return GetValue(SelectedObjectProperty);
            }
            set
            {
                SetValue(SelectedObjectProperty, value);
            }
        }

        public String Filter
        {
            get
            {
                return (String)GetValue(FilterProperty);
            }
            set
            {
                SetValue(FilterProperty, value);
            }
        }

        public IEnumerable<PropertyField> Properties
        {
            get
            {
                return (IEnumerable<PropertyField>)GetValue(PropertiesProperty);
            }
            set
            {
                SetValue(PropertiesProperty, value);
            }
        }

        public IEnumerable<PropertyField> FilteredProperties
        {
            get
            {
                return (IEnumerable<PropertyField>)GetValue(FilteredPropertiesProperty);
            }
            set
            {
                SetValue(FilteredPropertiesProperty, value);
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Each case is matched by the dependency property's registered name.
            switch (e.Property.Name)
            {
                case "SelectedObject":
                    {
                        INotifyPropertyChanged inp = SelectedObject as INotifyPropertyChanged;
                        // When the new object notifies, the handler is moved to it from the
                        // previous one, so changes on the old selection no longer rebuild the
                        // tree.
                        if (inp != null)
                        {
                            if (lastInp != null)
                            {
                                lastInp.PropertyChanged -= Inp_PropertyChanged;
                            }
                            inp.PropertyChanged += Inp_PropertyChanged;
                            lastInp = inp;
                        }
                        if (root != null)
                        {
                            root.Dispose();
                        }
                        root = new PropertyField(SelectedObject, null, null, null);
                        // Setting Properties raises this method again with the "Properties" case,
                        // which refreshes FilteredProperties.
                        Properties = root.Children;
                        break;
                    }
                case "Properties":
                case "Filter":
                    // A top-level field is kept when its own name contains Filter ignoring case,
                    // or when any direct child's name does; deeper descendants are not checked.
                    // The default empty Filter matches every field.
                    FilteredProperties = Properties.Where(x => x.Name.Contains(Filter, StringComparison.OrdinalIgnoreCase) || x.Children.Any(y=>y.Name.Contains(Filter,StringComparison.InvariantCultureIgnoreCase))).ToList();
                    break;
            }
        }

        private void Inp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ShaderData)
            {
                switch (e.PropertyName)
                {
                    case "Typecode":
                    case "Count":
                        // dirty solution for autoupdating texture list
                        OnPropertyChanged(new DependencyPropertyChangedEventArgs(SelectedObjectProperty, SelectedObject, SelectedObject));
                        break;
                }
            }
        }

        private void TreeView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Handling the preview wheel event stops the tree view from using the wheel itself.
            e.Handled = true;
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Border border = sender as Border;
            PropertyField pf = border?.DataContext as PropertyField;
            if (pf != null)
            {
                // Copies each bound field's rendered height to its Size on every resize; borders
                // without a PropertyField DataContext are ignored.
                pf.Size = border.ActualHeight;
            }
        }
    }
}
