/*
 * Base type for objects that notify bindings of changes; when no name is passed, the compiler
 * supplies the calling member's name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SolneNia.Data.IO.Core;

public class DataObject : INotifyPropertyChanged {
    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public override string ToString() {
        return GetType().Name;
    }
}
