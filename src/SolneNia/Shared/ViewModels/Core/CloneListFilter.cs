/*
 * Generic base for picker filter options: it holds a typed Value and an optional localization key,
 * and each subclass supplies Filter to test a catalog item.
 */
using System;

namespace SolneNia.Shared.ViewModels.Core;

public abstract class CloneListFilter<T> : SolneNia.ViewModels.ViewModelBase, ICloneListFilter
{
    public CloneListFilter(T value, string name_key = null)
    {
        Value = value;
        NameKey = name_key;
    }

    public abstract bool Filter(SolneNia.ViewModels.ICatalogItem item);

    public T Value
    {
        get => value;
        set
        {
            if (Equals(this.value, value))
                return;
            this.value = value;
            IsChanged = true;
            // DisplayName is derived from both Value and NameKey, so both setters announce it.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(Value));
        }
    }

    public string NameKey
    {
        get => nameKey;
        set
        {
            if (string.Equals(nameKey, value, StringComparison.Ordinal))
                return;
            nameKey = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(NameKey));
        }
    }

    public virtual IBitmap Icon => null;

    /// <summary>
    /// A null or empty NameKey shows Value.ToString(); otherwise the key is looked up through
    /// Localization.
    /// </summary>
    public virtual string DisplayName => !string.IsNullOrEmpty(NameKey) ? Localization.Get(NameKey) : Value.ToString();

    private T value;
    private string nameKey;
}
