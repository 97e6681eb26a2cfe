/*
 * Holds one value and raises PropertyChanged for Value only when a set changes it by
 * object.Equals.
 */
using System.ComponentModel;

namespace SolneNia.Shared;

public class ValueItem<T> : INotifyPropertyChanged
{
    T _value;

    public T Value
    {
        get => _value;
        set
        {
            if (Equals(_value, value)) return;
            _value = value;
            OnPropertyChanged(nameof(Value));
        }
    }

    public ValueItem() { }

    public ValueItem(T v)
    {
        // Goes through the setter, but nothing is subscribed yet.
        Value = v;
    }

    public void OnPropertyChanged(string propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public override string ToString()
    {
        // For example, new ValueItem<int>(5) gives "Int32: 5".
        return $"{typeof(T).Name}: {Value}";
    }
}
