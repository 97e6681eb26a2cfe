/*
 * WPF rendering layer for the mannequin. WPFMannequin owns one shared base material and a root
 * Model3DGroup, which it exposes as Render, and it creates WPFMannequinPart instances that fill
 * their own Model3DGroup with meshes. UpdateMannequin merges the base textures into a cached
 * bitmap; Update then layers the overlay textures on top of it and paints the shared material, or
 * falls back to a checkers brush when there are no layers. Parts draw with the shared material
 * unless they are accessories, which carry their own material. A part counts as visible only while
 * its model is a child of the mannequin's render model.
 */
using SolneNia.Converters;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data;
using SolneNia.Images;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels.CAS;

namespace SolneNia.Shared.ViewModels.CAS
{
    public class WPFMannequinPart : MannequinPart
    {
        public WPFMannequinPart(Mannequin body, bool _isDefault = true) : base(body, _isDefault)
        {
            Model = new Model3DGroup();
            AccessoryTexture = new DiffuseMaterial();
        }

        public override void UpdateTexture()
        {
            // A new builder is made on each call, so the current source, LOD level and default
            // flag are always used.
            var builder = new SimBuilder(GlobalSource, LodLevel, IsDefault);
            Texture = builder.LoadCASTexture(CASPart);


            if (IsAccessory)
            {
                // Within this class only accessory textures are turned into a brush here; other
                // parts draw with BodyWPF.BaseMaterial.
                AccessoryTexture.Brush = Sims4MeshConverter.CreateImageBrush(Texture.ToBitmap().ToBitmapSource());
            }
        }

        private Model3DGroup _model;
        /// <summary>
        /// Visible is raised as well, because visibility depends on which Model instance sits in
        /// RenderModel.
        /// </summary>
        public Model3DGroup Model { get { return _model; } set { if (Equals(_model, value)) return; _model = value; IsChanged = true; OnPropertyChanged(nameof(Visible)); OnPropertyChanged(); } }
        public DiffuseMaterial AccessoryTexture { get; }

        public WPFMannequin BodyWPF => Body as WPFMannequin;

        public override void UpdateMeshes()
        {
            // The children are cleared before the null check, so a part without a CASPart ends up
            // empty instead of keeping its old meshes.
            Model.Children.Clear();
            if (CASPart == null)
                return;

            var builder = new SimBuilder(GlobalSource, LodLevel, IsDefault);
            var mesh = builder.LoadCASModel(CASPart).ToArray();
            var mat = IsAccessory ? AccessoryTexture : BodyWPF.BaseMaterial;
            var models = mesh.Select(x => Sims4MeshConverter.DrawModel(x.Verts, x.Indices, mat)).ToList();

            foreach (var item in models)
                Model.Children.Add(item);
        }

        /// <summary>
        /// Membership is tested against this part's current Model instance.
        /// </summary>
        public override bool Visible => BodyWPF.RenderModel.Children.Contains(Model) == true;
    }



    public class WPFMannequin : Mannequin
    {
        private DiffuseMaterial _baseMaterial;

        public DiffuseMaterial BaseMaterial
        {
            get
            {
                // Created lazily; after Dispose clears the field, the next access makes a fresh
                // material.
                if (_baseMaterial == null)
                    _baseMaterial = new DiffuseMaterial();
                return _baseMaterial;
            }
        }

        private Model3DGroup _renderModel;

        public Model3DGroup RenderModel
        {
            get
            {
                if (_renderModel == null)
                    _renderModel = new Model3DGroup();

                return _renderModel;
            }
        }

        public WPFMannequin(IResourceProvider global_source) : base(global_source)
        {
        }

        public override object Render => RenderModel;

        IBitmap mannequin_texture;

        public override void UpdateMannequin()
        {
            base.UpdateMannequin();

            // The previous composite is owned here and disposed before it is replaced.
            mannequin_texture?.Dispose();

            // With no base textures, mannequin_texture stays null and Update merges only the
            // overlays.
            var tex = BaseTexture.ToList();
            if (tex.Any())
            {
                mannequin_texture = BitmapMerge(tex);
            }
            else
            {
                mannequin_texture = null;
            }
        }



        public override void Update(CASPartResource casp)
        {
            base.Update(casp);

            var tex = new List<IBitmap>();
            // The base composite goes into the layer list ahead of the overlays.
            if (mannequin_texture != null) tex.Add(mannequin_texture);
            tex.AddRange(OverlayTexture);

            if (tex.Any())
            {
                var bitmap = BitmapMerge(tex);

                BaseMaterial.Brush = Sims4MeshConverter.CreateImageBrush(bitmap.ToBitmap().ToBitmapSource());
                // The temporary merge is disposed once the brush exists; mannequin_texture is kept
                // because later updates reuse it.
                bitmap.Dispose();
            }
            else
            {
                BaseMaterial.Brush = Sims4MeshConverter.CheckersBrush();
            }
        }

        static IBitmap BitmapMerge(List<IBitmap> layers)
        {
            // The caller owns the returned image and disposes it.
            var img = TC.CreateImage();
            img.LoadComposite(layers);

            return img;
        }

        public override MannequinPart CreatePart(bool is_default = false)
        {
            return new WPFMannequinPart(this, is_default);
        }

        public override void Dispose()
        {
            base.Dispose();

            // The getters rebuild these on later access.
            _baseMaterial = null;
            _renderModel = null;
        }
    }
}
