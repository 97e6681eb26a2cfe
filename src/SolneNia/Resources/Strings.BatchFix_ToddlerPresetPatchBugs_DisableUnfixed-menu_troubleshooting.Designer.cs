namespace SolneNia.Resources
{
    public static partial class Strings
    {
        public static string BatchFix_ToddlerPresetPatchBugs_DisableUnfixed
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_DisableUnfixed", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_UpdateAll
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_UpdateAll", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Head
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Head", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Ears
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Ears", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Mouth
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Mouth", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Brows
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Brows", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Forehead
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Forehead", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Cheeks
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Cheeks", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Chin
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Chin", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Jaw
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Jaw", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Eyes
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Eyes", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Nose
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Nose", Culture);
            }
        }

        public static string BatchFix_ToddlerPresetPatchBugs_Fullface
        {
            get
            {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs_Fullface", Culture);
            }
        }

        public static string tools_export_bradato_translation_csv
        {
            get
            {
                return ResourceManager.GetString("tools_export_bradato_translation_csv", Culture);
            }
        }

        public static string menu_cheat_codes
        {
            get
            {
                return ResourceManager.GetString("menu_cheat_codes", Culture);
            }
        }

        public static string menu_troubleshooting
        {
            get
            {
                return ResourceManager.GetString("menu_troubleshooting", Culture);
            }
        }
        private static readonly global::System.Lazy<global::System.Resources.ResourceManager> _resourceManager
            = new global::System.Lazy<global::System.Resources.ResourceManager>(() => new global::System.Resources.ResourceManager("SolneNia.Resources.Strings", typeof(Strings).Assembly));
    }
}
