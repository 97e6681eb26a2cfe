/*
 * Models one node of a reflection-driven property tree for a property grid. A node is a root
 * wrapping an object with no PropertyInfo, a property of an object, or an element of an array
 * property addressed by an index list. Value reads and writes through reflection, and Children
 * lazily builds child nodes from the value's public, unblocked, non-indexed properties. Array
 * elements become children only when the parent node holds ShaderData. Each node listens to
 * PropertyChanged on the object it reads and raises its own notifications for the grid, and
 * Dispose unhooks those handlers down through cached children.
 */
using SolneNia.Data.IO.Material;
using System;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Reflection;
using Color = System.Drawing.Color;

namespace SolneNia.UI.Warehouse
{
    public class PropertyField : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Properties carrying any of these attributes, inherited ones included, are left out of
        /// Children; only the attribute type is checked, so a Browsable attribute hides a property
        /// whatever its value.
        /// </summary>
        public static Type[] BlockedAttributes = new Type[] { typeof(BrowsableAttribute), };
        /// <summary>
        /// Properties whose type is one of these or derives from one are left out of Children.
        /// </summary>
        public static Type[] BlockedTypes = new Type[] { typeof(Exception), typeof(System.IO.Stream), typeof(Data.IO.Util.BinaryStreamWrapper), };

        /// <summary>
        /// Held weakly so a child node does not by itself keep its parent alive.
        /// </summary>
        private WeakReference parentRef;
        object o;
        private PropertyInfo p;
        Type type;

        public PropertyField(object o, PropertyInfo p, PropertyField parent, object[] ix = null)
        {
            // A null object becomes a fresh plain object, so Object is never null; a root over
            // null therefore names itself Object.
            if (o == null)
            {
                o = new object();
            }
            this.Object = o;
            Property = p;
            this.Index = ix;
            parentRef = new(parent);
            // This handler is removed only in Dispose, so a node that is never disposed stays
            // reachable from the object's event.
            if (o is INotifyPropertyChanged inp)
            {
                inp.PropertyChanged += Inp_PropertyChanged;
            }


        }


        /// <summary>
        /// Nodes start expanded; SetField raises a notification only when the value really changes.
        /// </summary>
        private bool _IsExpanded = true;
        public bool IsExpanded { get => this._IsExpanded; set => this.SetField(ref this._IsExpanded, value); }

        private double _Size = 30;
        public double Size { get => this._Size; set => this.SetField(ref this._Size, value); }

        private void Inp_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only a change to this node's own property re-reads Value, but any change on the
            // object rebuilds the children of a property node. A root's children are the object's
            // own properties, which the grid shows for as long as the root lives, so they stay.
            if (e.PropertyName == Name)
            {
                OnPropertyChanged(nameof(Value));
            }
            if (Property != null)
                RefreshChildren();

        }

        /// <summary>
        /// Null for a root, or once the parent node has been collected.
        /// </summary>
        public PropertyField? Parent => parentRef.Target as PropertyField;

        public object Object
        {
            get => this.o;
            private set
            {
                // Equality, not reference identity, decides whether anything changes; an equal
                // object raises nothing.
                if (object.Equals(this.o, value))
                    return;
                this.o = value;
                this.OnPropertyChanged(nameof(Value));
                this.OnPropertyChanged(nameof(Type));
                this.OnPropertyChanged(nameof(Name));

                this.OnPropertyChanged(nameof(Children));
                this.OnPropertyChanged(nameof(ExpandbleArray));
                this.OnPropertyChanged(nameof(Object));
            }
        }
        public PropertyInfo Property
        {
            get => this.p;
            private set
            {
                if (this.p == value)
                    return;
                this.p = value;
                this.OnPropertyChanged(nameof(Type));
                this.OnPropertyChanged(nameof(Name));

                this.OnPropertyChanged(nameof(Children));
                this.OnPropertyChanged(nameof(ExpandbleArray));
                this.OnPropertyChanged(nameof(Readonly));
                this.OnPropertyChanged(nameof(Enabled));
                this.OnPropertyChanged(nameof(Value));

                this.OnPropertyChanged(nameof(Property));
            }
        }
        /// <summary>
        /// A non-null current value gives its runtime type, computed on each call and not stored.
        /// Only when the value is null is the declared property type stored, and later calls return
        /// that stored type.
        /// </summary>
        public Type Type
        {
            get
            {
                if (type == null)
                {
                    var vobj = Value;
                    if (vobj != null)
                    {
                        return vobj.GetType();
                    }
                    type = this.Property?.PropertyType;
                }
                return type;
            }
        }

        /// <summary>
        /// A root node, which has no Property, is never read-only; only a property without a setter
        /// is.
        /// </summary>
        public bool Readonly =>  Property?.CanWrite == false;
        public bool Enabled => !Readonly;
        object[] ix;
        public object[] Index
        {
            get => this.ix;
            private set
            {
                if (object.Equals(this.ix, value))
                    return;
                this.ix = value;
                this.OnPropertyChanged(nameof(Name));

                this.OnPropertyChanged(nameof(Children));
                this.OnPropertyChanged(nameof(Value));
                this.OnPropertyChanged(nameof(Type));
                this.OnPropertyChanged(nameof(ExpandbleArray));

                this.OnPropertyChanged(nameof(Index));
            }
        }



        /// <summary>
        /// Roots use the type name; indexed nodes append each index, with int indices shown
        /// one-based, so Index {2} on property Data gives "Data [3]". Non-int indices are printed
        /// with ToString as they are.
        /// </summary>
        public string Name
        {
            get
            {
                if (Property == null)
                {
                    return Type.Name;
                }

                else if (Index == null)
                {
                    return Property.Name;
                }
                else
                {
                    string name = Property.Name + " ";
                    if(Index != null)
                    foreach (var i in Index)
                        {
                            var fn = i.ToString();

                            if (i is int intIndex)
                            {
                                fn = (intIndex + 1).ToString();
                            }

                            name += "[" + fn + "]";
                        }
                    return name;
                }
            }
        }

  

        /// <summary>
        /// A zero-filled instance for value types and null for reference types; used as the
        /// fallback when a getter throws.
        /// </summary>
        public static object? GetDefault(Type type)
        {
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            return null;
        }
        /// <summary>
        /// Get the property value
        /// </summary>
        public object? Value
        {
            get
            {
                object? fValue;

                // The array branch needs an index plus either an array as the wrapped object or a
                // property returning one. The int entries of Index address the element, and only
                // the first is checked against Length: for a length-4 array, Index {4} reads as
                // null, while Index {3} reads the last element, shown as [4].
                if (Index != null && (Object is Array || Property.GetValue(Object) is Array))
                {

                    Array fArray = null;
                    if (Property == null)
                    {
                        fArray = (Array)Object;
                    }
                    else
                    {
                        fArray = Property.GetValue(Object) as Array;
                    }

                    //to int
                    var inInt = Index.OfType<int>().ToArray();

                    if (inInt[0] >= fArray.Length)
                    {
                        fValue = null;
                    }
                    else
                    {
                        fValue = fArray.GetValue(inInt);
                    }
                }
               
                else if (Property == null)
                {
                    fValue = Object;
                }
                else
                {
                    // A throwing getter is logged and shown as the declared type's default instead
                    // of failing the whole grid.
                    try
                    {
                        fValue = Property.GetValue(Object);
                    }

                    catch (Exception ex)
                    {
                        Logging.BRADATOLog.Instance.Log(ex);
                        fValue = GetDefault(Property.PropertyType);
                    }
                }
                return fValue;

            }
            set
            {

                // Comparing with the current value first means an equal write raises no
                // notifications.
                if (Equals(Value, value))
                    return;

                // On a read-only node the write is skipped but the notifications below still fire,
                // so bound views re-read the current value.
                if (!Readonly)
                {
                    // Enum text is tried as the eight hex digits shown for an unnamed uint-backed
                    // value, then as a member name, then as a uint. Each parsed value re-enters
                    // this setter. Text matching none leaves the value unchanged.
                    if (Type.IsEnum && value is string s)
                    {
                        if (TryParseEnumHex(Type, s, out var hex))
                        {
                            this.Value = hex;
                        }
                        else if (Enum.TryParse(Type, s, out var enumValue))
                        {
                            this.Value = enumValue;
                        }
                        else if (uint.TryParse(s, out var number))
                        {
                            this.Value = number;
                        }
                    }
                    else if (Property == null)
                    {
                        // A root's write replaces the wrapped object itself.
                        this.Object = value;
                    }
                    else
                    {
                        if (this.Index == null)
                        {
                            this.Property.SetValue(this.Object, value);
                        }
                        else
                        {
                            // Element writes go into the array instance the property returns,
                            // using the int entries of Index as coordinates; the property's setter
                            // is not called.
                            Array array = this.Property.GetValue(this.Object) as Array;
                            var il = Index.OfType<int>().ToArray();
                            array.SetValue(value, il);
                        }
                    }
                }
                // Children is announced here, but the cached children stay in place; only
                // RefreshChildren clears them.
                this.OnPropertyChanged(nameof(Type));
                this.OnPropertyChanged(nameof(Name));

                this.OnPropertyChanged(nameof(Children));
                this.OnPropertyChanged(nameof(ExpandbleArray));
                this.OnPropertyChanged(nameof(Value));
            }
        }
        /// <summary>
        /// Refreshes children property fields using the current object.
        /// </summary>
        /// <summary>
        /// Reads the eight hex digits that the grid shows for an unnamed value of a uint-backed
        /// enum; false for any other text.
        /// </summary>
        public static bool TryParseEnumHex(Type enumType, string s, out object value)
        {
            value = null;
            // Rejects the text when the enum is not uint-backed, when it is not exactly eight
            // characters, when it is already a member name, or when it is not hex. An eight-letter
            // member name therefore parses as that member. For a uint-backed enum, "0000002A"
            // gives the value 42.
            if (Enum.GetUnderlyingType(enumType) != typeof(uint) || s?.Length != 8 || Enum.IsDefined(enumType, s)
                || !uint.TryParse(s, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out var hex))
                return false;
            value = Enum.ToObject(enumType, hex);
            return true;
        }

        /// <summary>
        /// Drops and disposes the cached children so their handlers are unhooked; the next Children
        /// read rebuilds them from the current values.
        /// </summary>
        void RefreshChildren()
        {
            var oldChildren = this.children;
            this.children = null;
            if (oldChildren != null)
            {
                foreach (var child in oldChildren)
                {
                    child.Dispose();
                }
            }
            this.OnPropertyChanged(nameof(Children));
        }

        void RefreshValue()
        {
            this.OnPropertyChanged(nameof(Value));
        }
        public override string ToString()
        {
            return $"[PropertyField: Object={Object}, Property={Property}, Index={Index}]";
        }

        /// <summary>
        /// Cache behind Children; null means the children are not yet built or were dropped by
        /// RefreshChildren.
        /// </summary>
        PropertyField[] children;

        public PropertyField[] Children
        {
            get
            {

                if (this.children == null)
                {
                    var p = this;
                    object nodeValue = null;
                    PropertyInfo property = null;

                    // Element expansion applies only to a non-indexed array node whose parent
                    // holds ShaderData. Each element gets a child on the same object and property
                    // with a one-entry index, so a length-3 array yields indices 0, 1 and 2, named
                    // [1] to [3]. A null array yields no children.
                    if (p.Type.IsArray && p.Index == null && p.ExpandbleArray)
                    {
                        Array fArray = (Array)Value;
                        children = new PropertyField[fArray?.Length ?? 0];
                        for (int i = 0; i < this.children.Length; i++)
                        {

                            object[] indices = new object[1];
                            if (p.Index != null)
                            {
                                indices = new object[p.Index.Length + 1];
                                Array.Copy(p.Index, indices, p.Index.Length);
                            }

                            indices[indices.Length - 1] = i;
                            children[i] = new PropertyField(p.Object, p.Property, this, indices);
                        }
                        return children;
                    }

                    if (p.Index != null)
                    {
                        nodeValue = p.Value;
                    }
                    else
                    {
                        nodeValue = p.Value;
                    }
          

                    // These nodes get no children: a null value, strings, any IList including
                    // arrays not expanded above, and Color, Quaternion and Matrix4x4.
                    if ((p.Type.IsGenericParameter && p.Type.GetGenericTypeDefinition() == typeof(Nullable<>) )||
                        nodeValue == null || nodeValue is string || typeof(System.Collections.IList).IsAssignableFrom(p.Type) ||
                        typeof(Color).IsAssignableFrom(p.Type) ||
                        typeof(Quaternion).IsAssignableFrom(p.Type) ||
                        typeof(Matrix4x4).IsAssignableFrom(p.Type))
                    {
                        this.children = new PropertyField[0];
                    }
                    else
                    {
                        // Children are sorted by property name and read from this node's current
                        // value, not from its Object.
                        var properties = GetProperties(nodeValue.GetType()).OrderBy(x => x.Name).ToArray();
                        this.children = new PropertyField[properties.Length];
                        for (int i = 0; i < this.children.Length; i++)
                        {
                             property = properties[i];
                            this.children[i] = new PropertyField(nodeValue, property, this);
                        }
                    }
                }


                return this.children;
            }
        }

        /// <summary>
        /// True only when the parent node's type is exactly ShaderData; this switches on
        /// element-by-element expansion of array properties.
        /// </summary>
        public bool ExpandbleArray => this.Parent?.Type == typeof(ShaderData);

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Only public instance properties are considered; a null type yields none.
        /// </summary>
        public PropertyInfo[] GetProperties(Type t)
        {
            if (t == null)
            {
                return new PropertyInfo[0];
            }
            return PropertyFilter(t.GetProperties(BindingFlags.Instance | BindingFlags.Public));
        }
        /// <summary>
        /// Keeps a property only when it carries no blocked attribute, its type is not assignable
        /// to any blocked type, and it takes no index parameters, so indexers never become
        /// children.
        /// </summary>
        public PropertyInfo[] PropertyFilter(PropertyInfo[] props) => props.Select(prop =>
        {
            var blocked = BlockedTypes.Where(blocked => blocked.IsAssignableFrom(prop.PropertyType));
            return new { prop, blockedTypes = blocked };
        }).Select(a => new { a, indexParms = a.prop.GetIndexParameters() }).Select(a => new { a, attributes = Attribute.GetCustomAttributes(a.a.prop, true).Select(attr => attr.GetType()) }).Select(a =>
        {
            var blockedAttributes = BlockedAttributes.Where(blocked => a.attributes.Contains(blocked));
            return new { a, blockedAttributes };
        })
          .Select(a => new { a.a.a.a.prop, a.a.a.a.blockedTypes, a.blockedAttributes, a.a.attributes, a.a.a.indexParms })
          .Where(pd =>
          {
              return
              pd.blockedAttributes.Count() == 0 &&
              pd.blockedTypes.Count() == 0 &&//just blocked types
                    pd.indexParms.Count() == 0;//don't give parameterised;
          })
          .Select(pd => pd.prop)
          .ToArray();

        /// <summary>
        /// Stores a changed value and tells the property's listeners; an equal value changes nothing.
        /// </summary>
        private void SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(name);
        }

        #region OnPropertyChanged
        /// <summary>
        /// Fires the PropertyChanged event
        /// </summary>
        /// <param name="s">The name of the property that changed</param>
        public void OnPropertyChanged(string s)
        {

            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(s));
        }
        #endregion

        /// <summary>
        /// Unhooks from the current Object and disposes the cached children recursively.
        /// </summary>
        public void Dispose()
        {

            if (Object is INotifyPropertyChanged inp)
            {
                inp.PropertyChanged -= Inp_PropertyChanged;
            }
            if (this.children != null)
            {
                foreach (var child in children)
                {
                    child.Dispose();
                }
            }
        }
    }
}
