/*
 * Window for exporting a chosen animation clip: the clips and export callback go to an
 * ExportEAClipView that becomes the data context and supplies the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;

namespace SolneNia.UI
{
    public partial class ExportEAClipDialog : BRADATOWindow, IExportEAClipWindow
    {
        #region Model
        /// <summary>
        /// Null until the clip-taking constructor runs, and SelectedClip reads through it.
        /// </summary>
        public ExportEAClipView Model => _model;
        public AnimationItem SelectedClip => Model.SelectedClip;
        #endregion

        public ExportEAClipDialog()
        {
            InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// Chains to the parameterless constructor so the XAML loads before the model is bound.
        /// </summary>
        public ExportEAClipDialog(IEnumerable<AnimationItem> clips, Func<AnimationItem, System.Threading.Tasks.Task> f) : this()
        {
            _model = new ExportEAClipView(this, clips, f);
            DataContext = _model;
        }

        #endregion

        private ExportEAClipView _model;
    }
}
