/*
 * Hash and number-conversion tool backed by a HasherViewModel. Text typed in the hash field goes
 * to the view model, and the FNV64, FNV32, FNV24 and FNV56 results come back through
 * PropertyChanged into their fields. A separate pair of decimal and hexadecimal boxes edits the
 * view model's Number. Each box's change is written to Number, and the Number notification then
 * rewrites both boxes. The view model is created in ViewDidLoad. Control and view-model handlers
 * are attached in ViewWillAppear and removed in ViewDidDisappear.
 */
using Foundation;
using System;
using System.CodeDom.Compiler;
using AppKit;
using SolneNia.ViewModels.Tools;
using SolneNia.Resources;
using SolneNia.Converters;
using System.ComponentModel;
using Gibbed.Draneto;

namespace SolneNia
{
    [Register ("HashGeneratorViewController")]
    public partial class HashGeneratorViewController : NSViewController
    {

        #region Constructors

        public HashGeneratorViewController (IntPtr handle) : base (handle)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created in ViewDidLoad. Replacing it while the view is visible does not move the
        /// PropertyChanged subscription made in ViewWillAppear.
        /// </summary>
        public HasherViewModel ViewModel { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Pushes every view-model value into the controls in one pass. It runs right after the
        /// view model is created, before any change notification is subscribed.
        /// </summary>
        private void UpdateFields()
        {
            textbox_fnv64.StringValue = ViewModel.FNV64;
            textbox_fnv32.StringValue = ViewModel.FNV32;
            textbox_fnv24.StringValue = ViewModel.FNV24;
            textbox_fnv56.StringValue = ViewModel.FNV56;
            textbox_hash_text.StringValue = ViewModel.Text ?? string.Empty;
            textbox_convert_decimal.StringValue = ViewModel.Number.ToString();
            // The hex box shows the same ulong in the form produced by StudioNumberConverter.
            textbox_convert_hexadecimal.StringValue = StudioNumberConverter.Convert(ViewModel.Number, typeof(ulong));
            checkbox_high_bit.SetChecked(ViewModel.HighBit);
            // Segment 0 is hexadecimal and segment 1 is decimal, the same mapping
            // OnHashFormatChanged reads back.
            segment_hash_number_format.SelectedSegment = (nint)(ViewModel.Hex ? 0 : 1);
        }

        void View_Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the four hash outputs and Number are mirrored here. Text, Hex and HighBit are
            // driven from their own controls.
            switch (e.PropertyName)
            {
                case nameof(ViewModel.FNV64):
                    textbox_fnv64.StringValue = ViewModel.FNV64;
                    break;
                case nameof(ViewModel.FNV32):
                    textbox_fnv32.StringValue = ViewModel.FNV32;
                    break;
                case nameof(ViewModel.FNV24):
                    textbox_fnv24.StringValue = ViewModel.FNV24;
                    break;
                case nameof(ViewModel.FNV56):
                    textbox_fnv56.StringValue = ViewModel.FNV56;
                    break;
                // Rewrites both boxes, including the one being typed in. Example: typing 255 in
                // the decimal box sets Number to 255, and the hex box then gets the converter's
                // form of 255.
                case nameof(ViewModel.Number):
                    textbox_convert_decimal.StringValue = ViewModel.Number.ToString();
                    textbox_convert_hexadecimal.StringValue = StudioNumberConverter.Convert(ViewModel.Number, typeof(ulong));
                    break;
            }
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            BeginInvokeOnMainThread(UpdateLabels);
        }

        /// <summary>
        /// Both segment labels reuse the hexadecimal and decimal strings, in the order that
        /// OnHashFormatChanged expects.
        /// </summary>
        public void UpdateLabels()
        {
            label_mode.StringValue = Strings.tools_hasher_mode;
            label_decimal.StringValue = Strings.tools_hasher_decimal;
            label_hash_text.StringValue = Strings.tool_hasher_text;
            label_hexadecimal.StringValue = Strings.tools_hasher_hexadecimal;
            segment_hash_number_format.SetLabel(Strings.tools_hasher_hexadecimal, 0);
            segment_hash_number_format.SetLabel(Strings.tools_hasher_decimal, 1);
            box_convert_number.Title = Strings.tools_hasher_convert_number;
            box_hash_text.Title = Strings.tools_hasher_hash_text;
            checkbox_high_bit.Title = Strings.tools_hasher_high_bit;
        }

        #endregion

        #region Event Handlers

        private void OnConvertDecimalChanged(object s, EventArgs e)
        {
            try
            {
                // The trimmed text is parsed in base 10. Unparsable or overflowing text throws,
                // and the catch sets Number to 0.
                ViewModel.Number = Convert.ToUInt64(textbox_convert_decimal.StringValue.Trim(), 10);
            }
            catch (Exception _)
            {
                ViewModel.Number = 0U;
            }
        }

        private void OnConvertHexChanged(object s, EventArgs e)
        {
            // Parsing the hex text is left to StudioNumberConverter.ConvertBack, and its result is
            // unboxed directly to ulong.
            ViewModel.Number = (ulong)StudioNumberConverter.ConvertBack(textbox_convert_hexadecimal.StringValue, typeof(ulong));
        }

        private void OnHashTextChanged(object s, EventArgs e)
        {
            ViewModel.Text = textbox_hash_text.StringValue;
        }

        /// <summary>
        /// Hex and Dec are set as a pair, one true and one false. Any other segment value leaves
        /// both unchanged.
        /// </summary>
        private void OnHashFormatChanged(object sender, EventArgs e)
        {
            switch (segment_hash_number_format.SelectedSegment)
            {
                case 0:
                    ViewModel.Hex = true;
                    ViewModel.Dec = false;
                    break;
                case 1:
                    ViewModel.Dec = true;
                    ViewModel.Hex = false;
                    break;
            }
        }


        #endregion

        #region Events

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Created here, before ViewWillAppear runs, so the null check there passes on the
            // first showing.
            ViewModel = new HasherViewModel();
            UpdateFields();
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            textbox_hash_text.Changed += OnHashTextChanged;
            textbox_convert_decimal.Changed += OnConvertDecimalChanged;
            textbox_convert_hexadecimal.Changed += OnConvertHexChanged;
            segment_hash_number_format.Activated += OnHashFormatChanged;
            checkbox_high_bit.Activated += Checkbox_High_Bit_Activated;

            // The null check covers a ViewModel set to null through the public setter.
            if (ViewModel != null)
                ViewModel.PropertyChanged += View_Model_PropertyChanged;
            Localization.LanguageChanged += Localization_LanguageChanged;
            // Labels are refreshed on each appearance, because language changes are not received
            // while the view is hidden.
            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            Localization.LanguageChanged -= Localization_LanguageChanged;

            textbox_hash_text.Changed -= OnHashTextChanged;
            textbox_convert_decimal.Changed -= OnConvertDecimalChanged;
            textbox_convert_hexadecimal.Changed -= OnConvertHexChanged;
            segment_hash_number_format.Activated -= OnHashFormatChanged;
            checkbox_high_bit.Activated -= Checkbox_High_Bit_Activated;
            if (ViewModel != null)
                ViewModel.PropertyChanged -= View_Model_PropertyChanged;
        }

        private void Checkbox_High_Bit_Activated(object sender, EventArgs e)
        {
            var target = (NSButton)sender;

            // Comparing with true maps every state other than checked to false.
            ViewModel.HighBit = target.GetChecked() == true;
        }

        #endregion
    }
}
