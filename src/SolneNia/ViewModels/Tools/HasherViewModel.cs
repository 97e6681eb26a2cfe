/*
 * Computes FNV hashes of the entered text at 24, 32, 56 and 64 bits for display. The Text, Hex,
 * Dec and HighBit setters each re-announce all four hash properties, so bound fields recompute
 * whenever any input changes. Each getter hashes Text with the HighBit flag and formats the
 * result.
 */
namespace SolneNia.ViewModels.Tools;

using Data.Util;

public class HasherViewModel : ViewModelBase
{
    private string _text;
    private bool _highBit;
    /// <summary>
    /// Hex starts on and Dec off, so a new tool shows hexadecimal output.
    /// </summary>
    private bool _hex = true, _dec;
    private ulong _number;

    public ulong Number
    {
        get => _number;
        set
        {
            if (_number == value) return;

            _number = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public string Text
    {
        get => _text;
        set
        {
            if (string.Equals(_text, value)) return;

            _text = value;
            IsChanged = true;
            OnPropertyChanged();
            // Every hash depends on Text, so all four are re-announced along with Text itself.
            OnPropertyChanged("FNV24");
            OnPropertyChanged("FNV32");
            OnPropertyChanged("FNV56");
            OnPropertyChanged("FNV64");
        }
    }

    public bool Hex
    {
        get => _hex;
        set
        {
            if (_hex == value) return;

            _hex = value;
            IsChanged = true;
            OnPropertyChanged();
            OnPropertyChanged("FNV24");
            OnPropertyChanged("FNV32");
            OnPropertyChanged("FNV56");
            OnPropertyChanged("FNV64");
        }
    }

    public bool Dec
    {
        get => _dec;
        set
        {
            if (_dec == value) return;

            _dec = value;
            IsChanged = true;
            OnPropertyChanged();
            OnPropertyChanged("FNV24");
            OnPropertyChanged("FNV32");
            OnPropertyChanged("FNV56");
            OnPropertyChanged("FNV64");
        }
    }

    public string FNV24
    {
        get
        {
            var val = FNV.Hash24(Text, HighBit);
            // Hex takes precedence over Dec because neither setter clears the other, and with both
            // off the field is empty. A 32-bit value of 255 shows as "000000FF" in hex and "255"
            // in decimal.
            if (Hex)
                return val.ToString("X8");
            if (Dec)
                return val.ToString();
            return string.Empty;
        }
    }

    public string FNV32
    {
        get
        {
            var val = FNV.Hash32(Text, HighBit);
            if (Hex)
                return val.ToString("X8");
            if (Dec)
                return val.ToString();
            return string.Empty;
        }
    }

    public string FNV64
    {
        get
        {
            // The 64-bit and 56-bit results use sixteen hex digits, while the 24-bit and 32-bit
            // ones use eight.
            var val = FNV.Hash64(Text, HighBit);
            if (Hex)
                return val.ToString("X16");
            if (Dec)
                return val.ToString();
            return string.Empty;
        }
    }

    public string FNV56
    {
        get
        {
            var val = FNV.Hash56(Text, HighBit);
            if (Hex)
                return val.ToString("X16");
            if (Dec)
                return val.ToString();
            return string.Empty;
        }
    }

    public bool HighBit
    {
        get => _highBit;
        set
        {
            if (_highBit == value) return;

            _highBit = value;
            IsChanged = true;
            OnPropertyChanged();
            OnPropertyChanged("FNV24");
            OnPropertyChanged("FNV32");
            OnPropertyChanged("FNV56");
            OnPropertyChanged("FNV64");
        }
    }
}
