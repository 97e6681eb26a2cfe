/*
 * View model for a warehouse type entry, holding a Type and a numeric id. It offers a display name
 * that follows the current language. The constructor subscribes to Localization.LanguageChanged,
 * and Dispose removes that handler. Until Dispose is called, the event source keeps this instance
 * referenced.
 */
using System;
using SolneNia.Util;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehouseTypeViewModel : ViewModelBase, IDisposable
    {
        private Type type;
        private uint typeId;

        public WarehouseTypeViewModel(Type type, uint typeId)
        {
            Type = type;
            TypeId = typeId;
            // A language switch only raises LocalizedName, since no other property depends on the
            // language.
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged("LocalizedName");
        }

        public Type Type
        {
            get
            {
                return type;
            }
            set
            {
                if (type == value) return;
                type = value;
                IsChanged = true;
                // LocalizedName is derived from Type, so bindings to it are told to refresh here.
                OnPropertyChanged("LocalizedName");
                OnPropertyChanged("Type");
            }
        }

        public uint TypeId
        {
            get
            {
                return typeId;
            }
            set
            {
                if (typeId == value) return;
                typeId = value;
                IsChanged = true;
                OnPropertyChanged("TypeId");
            }
        }

        public string LocalizedName
        {
            get
            {
                // The key is "rtype_" plus the lowercased type name.
                var key = "rtype_" + Type.Name.ToLower();
                var name = Localization.Get(key);
                // Localization.Get returning the key itself is treated as "no translation". The
                // name then falls back to StringUtil.SplitCamelCase of the type name.
                if (name == key) name = null;
                return (!string.IsNullOrEmpty(name)) ? name : StringUtil.SplitCamelCase(Type.Name);
            }
        }

        public void Dispose()
        {
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
        }
    }
}
