/*
 * View model holding three optional position values for a transform picker dialog. Each setter
 * ignores a value equal to the current one. Otherwise it stores the value, sets IsChanged and
 * raises PropertyChanged with the property's name.
 */
using System;
using SolneNia.ViewModels;

namespace SolneNia
{
    public class TransformPickerDialogViewModel : ViewModelBase
    {
        private float? _posX;
        public float? PosX
        {
            get => _posX;
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a number as
                // different, so clearing a value still counts as a change.
                if (Nullable.Equals(_posX, value))
                {
                    return;
                }

                _posX = value;
                IsChanged = true;
                OnPropertyChanged("PosX");
            }
        }
        private float? _posY;
        public float? PosY
        {
            get => _posY;
            set
            {
                if (Nullable.Equals(_posY, value))
                {
                    return;
                }

                _posY = value;
                IsChanged = true;
                OnPropertyChanged("PosY");
            }
        }
        private float? _posZ;
        public float? PosZ
        {
            get => _posZ;
            set
            {
                if (Nullable.Equals(_posZ, value))
                {
                    return;
                }

                _posZ = value;
                IsChanged = true;
                OnPropertyChanged("PosZ");
            }
        }
    }
}
