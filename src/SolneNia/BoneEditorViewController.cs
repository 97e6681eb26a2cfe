/*
 * Edits one bone of a rig through a view model, using a name field, a parent combo box and four
 * embedded child editors for Euler angles, quaternion, position and scale. Assigning ViewModel
 * copies its values into the controls through SetValues. Later Name and Parent changes on the view
 * model are pushed back into the fields through PropertyChanged. Edits flow the other way through
 * the field handlers and through the delegate methods, which the child editors call to read or
 * write x, y, z and w values. ViewWillAppear resolves the child editors, makes this controller
 * their delegate and subscribes to events. ViewDidDisappear removes the field and language
 * subscriptions.
 */
namespace SolneNia

{

    using AppKit;

    using Foundation;

    using SolneNia.Resources;

    using SolneNia.Shared.ViewModels.Objects;

    using System;

    using System.Linq;

    using System.Numerics;

    using System.ComponentModel;



    [Register("BoneEditorViewController")]

    public class BoneEditorViewController : NSViewController, IQuaternionEditorDelegate, IVector3EditorDelegate, IEulerAngleEditorDelegate

    {

        #region Constructors



        /// <summary>
        /// The current bone view model is null until one is assigned; while it is null, every
        /// handler returns early and every getter falls back to zero.
        /// </summary>
        private ObjectBoneViewModel _viewModel;

        /// <summary>
        /// Each child editor is cached after the first successful lookup by its lazy property.
        /// positionEditor and scaleEditor share a type and are told apart only by the container
        /// their view sits in.
        /// </summary>
        private QuaternionEditorViewController quaternionEditor;

        private Vector3EditorViewController positionEditor;

        private Vector3EditorViewController scaleEditor;

        private EulerAngleEditorViewController eulerEditor;



        public BoneEditorViewController(IntPtr handle)



            : base(handle)

        {

        }



        #endregion Constructors



        #region Properties



        /// <summary>
        /// Finds the Euler child controller whose view is placed inside eulerContainer and caches
        /// it. A null result is not cached, so the search repeats on the next access.
        /// </summary>
        public EulerAngleEditorViewController EulerEditor

        {

            get

            {

                if (eulerEditor == null)

                {

                    eulerEditor = ChildViewControllers.OfType<EulerAngleEditorViewController>().FirstOrDefault(x => x.View.Superview == this.eulerContainer);

                }



                return eulerEditor;

            }

        }



        public QuaternionEditorViewController QuaternionEditor

        {

            get

            {

                if (quaternionEditor == null)

                {

                    quaternionEditor = ChildViewControllers.OfType<QuaternionEditorViewController>().FirstOrDefault(x => x.View.Superview == this.quaternionContainer);

                }



                return quaternionEditor;

            }

        }



        /// <summary>
        /// Position and scale both use Vector3EditorViewController, so the container match is what
        /// keeps them apart. Matching by type alone would return the same controller for both.
        /// </summary>
        public Vector3EditorViewController PositionEditor

        {

            get

            {

                if (positionEditor == null)

                {

                    positionEditor = ChildViewControllers.OfType<Vector3EditorViewController>().FirstOrDefault(x => x.View.Superview == this.positionContainer);

                }



                return positionEditor;

            }

        }



        public Vector3EditorViewController ScaleEditor

        {

            get

            {

                if (scaleEditor == null)

                {

                    scaleEditor = ChildViewControllers.OfType<Vector3EditorViewController>().FirstOrDefault(x => x.View.Superview == this.scaleContainer);

                }



                return scaleEditor;

            }

        }

        #endregion Properties





        #region NSViewController



        public override void ViewWillAppear()

        {

            base.ViewWillAppear();

            // Subscribed here and removed in ViewDidDisappear, so each appearance adds the handler
            // only once.
            Localization.LanguageChanged += Localization_LanguageChanged;

            // Fills the controls before the delegates are assigned; it returns at once when no
            // view model has been set yet.
            SetValues();

            // Changed fires as the text is edited, so the view model's name follows each edit
            // instead of waiting for the field to be committed.
            field_name.Changed += Field_Name_Activated;

            field_parent.Activated += Field_Parent_Activated;



            // Reading these properties also resolves and caches the editor fields. SetVector3Value
            // and GetVector3Value compare against the fields, not the properties.
            QuaternionEditor.Delegate = this;

            PositionEditor.Delegate = this;

            ScaleEditor.Delegate = this;

            EulerEditor.Delegate = this;



            TranslateView();

        }



        private void SetValues()

        {

            if (ViewModel == null) return;

            // The combo box items are rebuilt from ParentCandidates in order, so item i matches
            // candidate i. Both parent selection paths depend on that order.
            field_parent.RemoveAll();

            foreach (var node in ViewModel.ParentCandidates)

            {

                field_parent.Add(new NSString(node.Name));

            }



            field_name.StringValue = ViewModel.Name;

            // The parent is selected by its position in ParentCandidates; IndexOf gives -1 when
            // Parent is not one of the candidates.
            field_parent.Select(field_parent.GetItemObject((nint)ViewModel.ParentCandidates.ToList().IndexOf(ViewModel.Parent)));

            // Values are copied as they are from the view model; no conversion between the Euler
            // and quaternion forms happens here.
            EulerEditor.X = ViewModel.EulerX;

            EulerEditor.Y = ViewModel.EulerY;

            EulerEditor.Z = ViewModel.EulerZ;



            QuaternionEditor.X = ViewModel.QuaternionX;

            QuaternionEditor.Y = ViewModel.QuaternionY;

            QuaternionEditor.Z = ViewModel.QuaternionZ;

            QuaternionEditor.W = ViewModel.QuaternionW;



            PositionEditor.X = ViewModel.PositionX;

            PositionEditor.Y = ViewModel.PositionY;

            PositionEditor.Z = ViewModel.PositionZ;



            ScaleEditor.X = ViewModel.ScaleX;

            ScaleEditor.Y = ViewModel.ScaleY;

            ScaleEditor.Z = ViewModel.ScaleZ;

        }



        private void Field_Parent_Activated(object sender, EventArgs e)

        {

            if (ViewModel == null) return;

            // An out-of-range index, including -1 when nothing is selected, makes
            // ElementAtOrDefault return null, so the parent falls back to NoneBone.
            ViewModel.Parent = ViewModel.ParentCandidates.ElementAtOrDefault((int)field_parent.SelectedIndex) ?? ViewModel.NoneBone;

        }



        private void Field_Name_Activated(object sender, EventArgs e)

        {

            if (ViewModel == null) return;

            ViewModel.Name = field_name.StringValue;

        }



        /// <summary>
        /// Relabels the static fields whenever the language changes while this handler is
        /// subscribed.
        /// </summary>
        private void Localization_LanguageChanged(object sender, EventArgs e)

        {

            TranslateView();

        }



        private void TranslateView()

        {

            label_name.StringValue = Strings.editor_rig_bone_name;

            label_parent.StringValue = Strings.editor_rig_parent;

        }



        public override void ViewDidDisappear()

        {

            base.ViewDidDisappear();

            // Removes the handlers added in ViewWillAppear; the child editor delegates stay set.
            field_name.Changed -= Field_Name_Activated;

            field_parent.Activated -= Field_Parent_Activated;

            Localization.LanguageChanged -= Localization_LanguageChanged;

        }



        #endregion



        #region Properties



        public ObjectBoneViewModel ViewModel

        {

            get

            {

                return _viewModel;

            }



            set

            {

                // Reassigning the same view model does nothing, which avoids subscribing the
                // handler twice.
                if (_viewModel == value) return;

                if (_viewModel != null)

                {

                    // The old model is detached before the field changes, so its later events no
                    // longer reach this controller.
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

                }

                _viewModel = value;

                if (_viewModel != null)

                {

                    // Controls are filled before subscribing. With a null value, the controls keep
                    // their previous contents.
                    SetValues();

                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;

                }

            }

        }



		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)

		{

			// Only Name and Parent are mirrored back into the fields here; this handler does not
			// push rotation, position or scale changes to the child editors.
			switch (e.PropertyName)

			{

				case nameof(ObjectBoneViewModel.Name):

					field_name.StringValue = ViewModel.Name;

					break;

				case nameof(ObjectBoneViewModel.Parent):

					field_parent.Select(field_parent.GetItemObject((nint)ViewModel.ParentCandidates.ToList().IndexOf(ViewModel.Parent)));

					break;

			}

		}



		#endregion



		#region EditorProtocol



		/// <summary>
		/// Returns zero for every component when no view model is set.
		/// </summary>
		public void GetQuaternionValue(QuaternionEditorViewController quaternionEditorViewController, out float x, out float y, out float z, out float w)

        {

            (x, y, z, w) = (ViewModel?.QuaternionX ?? 0, ViewModel?.QuaternionY ?? 0, ViewModel?.QuaternionZ ?? 0, ViewModel?.QuaternionW ?? 0);

        }



        public void SetQuaternionValue(QuaternionEditorViewController quaternionEditorViewController, float x, float y, float z, float w)

        {

            if (ViewModel == null) return;

            ViewModel.QuaternionX = x;

            ViewModel.QuaternionY = y;

            ViewModel.QuaternionZ = z;

            ViewModel.QuaternionW = w;

        }



        /// <summary>
        /// Any editor other than the cached position editor is treated as the scale editor.
        /// </summary>
        public void SetVector3Value(Vector3EditorViewController vector3EditorViewController, float x, float y, float z)

        {

            if (ViewModel == null) return;

            if (vector3EditorViewController == positionEditor)

            {

                ViewModel.PositionX = x;

                ViewModel.PositionY = y;

                ViewModel.PositionZ = z;

            }

            else

            {

                ViewModel.ScaleX = x;

                ViewModel.ScaleY = y;

                ViewModel.ScaleZ = z;

            }

        }



        /// <summary>
        /// Uses the same branching as SetVector3Value: position when the caller is the cached
        /// position editor, otherwise scale, with zeros when no view model is set.
        /// </summary>
        public void GetVector3Value(Vector3EditorViewController vector3EditorViewController, out float x, out float y, out float z)

        {

            if (vector3EditorViewController == positionEditor)

            {

                (x, y, z) = (ViewModel?.PositionX ?? 0, ViewModel?.PositionY ?? 0, ViewModel?.PositionZ ?? 0);

            }

            else

            {

                (x, y, z) = (ViewModel?.ScaleX ?? 0, ViewModel?.ScaleY ?? 0, ViewModel?.ScaleZ ?? 0);

            }

        }



        public void GetEulerAngleValue(EulerAngleEditorViewController eulerAngleEditorViewController, out float x, out float y, out float z)

        {

            (x, y, z) = (ViewModel?.EulerX ?? 0, ViewModel?.EulerY ?? 0, ViewModel?.EulerZ ?? 0);

        }



        public void SetEulerAngleValue(EulerAngleEditorViewController eulerAngleEditorViewController, float x, float y, float z)

        {

            if (ViewModel == null) return;

            ViewModel.EulerX = x;

            ViewModel.EulerY = y;

            ViewModel.EulerZ = z;

        }



        #endregion



        #region IBOutlets



        /// <summary>
        /// These container views host the embedded child editors, and the editor properties match
        /// child controllers by them.
        /// </summary>
        [Outlet]

        private NSView eulerContainer { get; set; }



        [Outlet]

        private NSTextField field_name { get; set; }



        [Outlet]

        private NSComboBox field_parent { get; set; }



        [Outlet]

        private NSTextField label_name { get; set; }



        [Outlet]

        private NSTextField label_parent { get; set; }



        [Outlet]

        private NSView positionContainer { get; set; }



        [Outlet]

        private NSView quaternionContainer { get; set; }



        [Outlet]

        private NSView scaleContainer { get; set; }

        #endregion



        /// <summary>
        /// Disposes each outlet that is set and clears it, so a second call finds nothing left to
        /// release.
        /// </summary>
        void ReleaseDesignerOutlets()

        {

            if (field_name != null)

            {

                field_name.Dispose();

                field_name = null;

            }



            if (field_parent != null)

            {

                field_parent.Dispose();

                field_parent = null;

            }



            if (label_name != null)

            {

                label_name.Dispose();

                label_name = null;

            }



            if (label_parent != null)

            {

                label_parent.Dispose();

                label_parent = null;

            }



            if (positionContainer != null)

            {

                positionContainer.Dispose();

                positionContainer = null;

            }



            if (eulerContainer != null)

            {

                eulerContainer.Dispose();

                eulerContainer = null;

            }



            if (quaternionContainer != null)

            {

                quaternionContainer.Dispose();

                quaternionContainer = null;

            }



            if (scaleContainer != null)

            {

                scaleContainer.Dispose();

                scaleContainer = null;

            }

        }

    }
}
