/*
 * Holds a character preview as a set of body slots, each showing one CAS part, and keeps those
 * slots in step as age and gender, occult tags, focus body type or level of detail change.
 * Mannequin owns the Parts list, and each MannequinPart adds itself to that list when constructed
 * and listens to the mannequin's property changes so that it can rebuild its meshes when LodLevel
 * changes. InitializeParts must run before Init, Update or UpdateMannequin, because those methods
 * dereference the slot properties it fills. UpdateMannequin asks SimBody for one instance id per
 * slot; each part resolves its id through GlobalSource, reloads meshes only when the prototype or
 * age/gender differs, and refreshes its texture. Skin tones are read from GlobalSource once and
 * kept in a static list that every mannequin shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.Rendering;

namespace SolneNia.ViewModels.CAS
{
    /// <summary>
    /// Subclasses provide concrete parts through CreatePart and the rendered output through Render;
    /// this base class only decides which CAS part each slot holds and which default slots are
    /// visible.
    /// </summary>
    public abstract class Mannequin : ViewModelBase, IMannequin, IDisposable
    {
        private SolneNia.Data.IO.CAS.AgeGenderFlags _ageGender;
        private int _lodLevel;
        private MannequinSkinTone _selectedSkinTone;
        private List<IMannequinPart> _parts;

        protected Mannequin(IResourceProvider globalSource)
        {
            GlobalSource = globalSource;
        }

        private IResourceProvider _globalSource;

        public IResourceProvider GlobalSource
        {
            get { return _globalSource; }
            // Tones and SelectedSkinTone are both derived from this source, so listeners are told
            // to re-read them whenever it is replaced.
            private set { if (object.Equals(_globalSource, value)) { return; } _globalSource = value; IsChanged = true;
                        OnPropertyChanged(nameof(Tones));
                        OnPropertyChanged(nameof(SelectedSkinTone));
                        OnPropertyChanged(nameof(GlobalSource)); } }
        
        /// <summary>
        /// Each call adds one entry to Parts, because a part built by the MannequinPart constructor
        /// registers itself there, so Parts follows this call order. Calling this twice leaves the
        /// earlier parts in Parts while the slot properties point at the new ones.
        /// </summary>
        public virtual void InitializeParts()
        {
            Head = CreatePart();
            Teeth = CreatePart();

            Top = CreatePart();
            Bottom = CreatePart();
            Body = CreatePart();
            Feet = CreatePart();

            EyeColor = CreatePart();
            EyeBrows = CreatePart();

            Ears = CreatePart();
            Whiskers = CreatePart();
            Tail = CreatePart();
            Feathers = CreatePart();
            Mane = CreatePart();
            Forelock = CreatePart();

            NoseColor = CreatePart();
            HoofColor = CreatePart();

            // Focus is the only non-default part created here; Update puts the CAS part being
            // previewed into it and hides the default parts that clash with it.
            Focus = CreatePart(false);
        }

        public MannequinSkinTone SelectedSkinTone
        {
            get
            {
                // When Tones is empty this stays null and the lookup is tried again on the next
                // read.
                if (_selectedSkinTone == null)
                {
                    _selectedSkinTone = Tones.FirstOrDefault();
                }

                return _selectedSkinTone;
            }
            set { if (object.Equals(_selectedSkinTone, value)) { return; } _selectedSkinTone = value; IsChanged = true; OnPropertyChanged(nameof(SelectedSkinTone)); }
        }

        public SolneNia.Data.IO.CAS.AgeGenderFlags AgeGender
        {
            get
            {
                if (_ageGender == null)
                {
                    // Reading AgeGender before anything is assigned yields flags with value 0, so
                    // callers never see null.
                    _ageGender = new SolneNia.Data.IO.CAS.AgeGenderFlags(0);
                }

                return _ageGender;
            }
            set
            {
                if (object.Equals(_ageGender, value))
                {
                    return;
                }

                // Compares the raw flag values rather than the objects, so a different flags
                // object carrying the same bits changes nothing. The value must not be null once a
                // current value exists, because value.Value is read here.
                if (AgeGender.Value != value.Value)
                {
                    // Stores a new flags object built from the value instead of keeping the
                    // caller's object.
                    _ageGender = new SolneNia.Data.IO.CAS.AgeGenderFlags(value.Value);
                    IsChanged = true;
                    // The slots are refilled before listeners are told that AgeGender changed.
                    UpdateMannequin();
                    OnPropertyChanged(nameof(AgeGender));
                }
            }
        }

        private SolneNia.Data.IO.CAS.Species _species;

        public SolneNia.Data.IO.CAS.Species Species
        {
            get { return _species; }
            // GetSim reads Species, but this setter does not call UpdateMannequin, so a new
            // species reaches the slots only on the next UpdateMannequin.
            set { if (_species == value) { return; } _species = value; IsChanged = true; OnPropertyChanged(nameof(Species)); }
        }

        public abstract MannequinPart CreatePart(bool is_default = true);

        public abstract object Render { get; }

        /// <summary>
        /// Static, so the first mannequin to read Tones fills it, and every tone keeps a reference
        /// to that first mannequin.
        /// </summary>
        private static List<MannequinSkinTone> sSkinTones;

        public List<MannequinSkinTone> Tones
        {
            get
            {
                if (sSkinTones == null)
                {
                    // Ordering on a boolean in descending order puts tones without the
                    // Occult_Alien tag first, and then sorts by DisplayIndex. For example, alien
                    // tone A with index 1, tone B with index 5 and tone C with index 2 come out as
                    // C, B, A.
                    sSkinTones = GlobalSource.FindAllByType(SkintoneResource.Type)
                        .Select(x => new MannequinSkinTone(this, x.Data<SkintoneResource>()))
                        .OrderByDescending(x => x.ToneResource.Tags.All(tag => tag.TagValue != TagValue.Occult_Alien))
                        .ThenBy(x => x.ToneResource.DisplayIndex)
                        .ToList();
                }

                return sSkinTones;
            }
        }


        /// <summary>
        /// Starts as an empty array so that the SequenceEqual call in the setter has a non-null
        /// source.
        /// </summary>
        private TagValue[] occultTags = new TagValue[0];

        public TagValue[] OccultTags
        {
            get
            {
                return occultTags;
            }
            set
            {
                if (object.Equals(occultTags, value))
                {
                    return;
                }

                // Arrays are compared element by element and in order, so the same tags in another
                // order count as a change. A null value makes SequenceEqual throw.
                if (!occultTags.SequenceEqual(value))
                {
                    occultTags = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(OccultTags));
                    // Unlike AgeGender and LodLevel, listeners are notified before the slots are
                    // refilled.
                    UpdateMannequin();
                }
            }
        }

        /// <summary>
        /// Both views are re-filtered on each enumeration, so they reflect parts added or removed
        /// since they were obtained.
        /// </summary>
        public IEnumerable<IMannequinPart> DefaultParts => Parts.Where(x => x.IsDefault);

        public IEnumerable<IMannequinPart> NonDefaultParts => Parts.Where(x => !x.IsDefault);

        /// <summary>
        /// Parts are never added here; each MannequinPart adds itself in its constructor, and
        /// Dispose removes them.
        /// </summary>
        public List<IMannequinPart> Parts
        {
            get
            {
                if (_parts == null)
                {
                    _parts = new List<IMannequinPart>();
                }

                return _parts;
            }
        }

        /// <summary>
        /// Passed to SimBody.FromAgeGender to choose the slot contents; changing it refills the
        /// slots.
        /// </summary>
        private BodyType focusBodyType;

        public BodyType FocusBodyType
        {
            get
            {
                return focusBodyType;
            }
            set
            {
                if (focusBodyType != value)
                {
                    focusBodyType = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(FocusBodyType));
                    UpdateMannequin();
                }
            }
        }

        /// <summary>
        /// Each slot property below raises a notification only when a different part object is
        /// assigned; none of them calls UpdateMannequin.
        /// </summary>
        private IMannequinPart _head;

        public IMannequinPart Head
        {
            get { return _head; }
            set { if (object.Equals(_head, value)) { return; } _head = value; IsChanged = true; OnPropertyChanged(nameof(Head)); }
        }

        private IMannequinPart _eyeColor;

        public IMannequinPart EyeColor
        {
            get { return _eyeColor; }
            set { if (object.Equals(_eyeColor, value)) { return; } _eyeColor = value; IsChanged = true; OnPropertyChanged(nameof(EyeColor)); }
        }

        private IMannequinPart _eyeBrows;

        public IMannequinPart EyeBrows
        {
            get { return _eyeBrows; }
            set { if (object.Equals(_eyeBrows, value)) { return; } _eyeBrows = value; IsChanged = true; OnPropertyChanged(nameof(EyeBrows)); }
        }

        private IMannequinPart _top;

        public IMannequinPart Top
        {
            get { return _top; }
            set { if (object.Equals(_top, value)) { return; } _top = value; IsChanged = true; OnPropertyChanged(nameof(Top)); }
        }

        private IMannequinPart _bottom;

        public IMannequinPart Bottom
        {
            get { return _bottom; }
            set { if (object.Equals(_bottom, value)) { return; } _bottom = value; IsChanged = true; OnPropertyChanged(nameof(Bottom)); }
        }

        private IMannequinPart _body;

        public IMannequinPart Body
        {
            get { return _body; }
            set { if (object.Equals(_body, value)) { return; } _body = value; IsChanged = true; OnPropertyChanged(nameof(Body)); }
        }

        private IMannequinPart _feet;

        public IMannequinPart Feet
        {
            get { return _feet; }
            set { if (object.Equals(_feet, value)) { return; } _feet = value; IsChanged = true; OnPropertyChanged(nameof(Feet)); }
        }

        private IMannequinPart _teeth;

        public IMannequinPart Teeth
        {
            get { return _teeth; }
            set { if (object.Equals(_teeth, value)) { return; } _teeth = value; IsChanged = true; OnPropertyChanged(nameof(Teeth)); }
        }

        private IMannequinPart _focus;

        public IMannequinPart Focus
        {
            get { return _focus; }
            set { if (object.Equals(_focus, value)) { return; } _focus = value; IsChanged = true; OnPropertyChanged(nameof(Focus)); }
        }

        private IMannequinPart _ears;

        public IMannequinPart Ears
        {
            get { return _ears; }
            set { if (object.Equals(_ears, value)) { return; } _ears = value; IsChanged = true; OnPropertyChanged(nameof(Ears)); }
        }

        private IMannequinPart _whiskers;

        public IMannequinPart Whiskers
        {
            get { return _whiskers; }
            set { if (object.Equals(_whiskers, value)) { return; } _whiskers = value; IsChanged = true; OnPropertyChanged(nameof(Whiskers)); }
        }

        private IMannequinPart _tail;

        public IMannequinPart Tail
        {
            get { return _tail; }
            set { if (object.Equals(_tail, value)) { return; } _tail = value; IsChanged = true; OnPropertyChanged(nameof(Tail)); }
        }

        private IMannequinPart _feathers;

        public IMannequinPart Feathers
        {
            get { return _feathers; }
            set { if (object.Equals(_feathers, value)) { return; } _feathers = value; IsChanged = true; OnPropertyChanged(nameof(Feathers)); }
        }

        private IMannequinPart _mane;

        public IMannequinPart Mane
        {
            get { return _mane; }
            set { if (object.Equals(_mane, value)) { return; } _mane = value; IsChanged = true; OnPropertyChanged(nameof(Mane)); }
        }

        private IMannequinPart _forelock;

        public IMannequinPart Forelock
        {
            get { return _forelock; }
            set { if (object.Equals(_forelock, value)) { return; } _forelock = value; IsChanged = true; OnPropertyChanged(nameof(Forelock)); }
        }

        private IMannequinPart _noseColor;

        public IMannequinPart NoseColor
        {
            get { return _noseColor; }
            set { if (object.Equals(_noseColor, value)) { return; } _noseColor = value; IsChanged = true; OnPropertyChanged(nameof(NoseColor)); }
        }

        private IMannequinPart _hoofColor;

        public IMannequinPart HoofColor
        {
            get { return _hoofColor; }
            // HoofColor is filled only from within this class, unlike the other slots.
            private set { if (object.Equals(_hoofColor, value)) { return; } _hoofColor = value; IsChanged = true; OnPropertyChanged(nameof(HoofColor)); }
        }

        public void Init(CASPartResource casp)
        {
            // The field is written directly, so resetting the level raises no notification and
            // triggers no UpdateMannequin or mesh rebuild in the parts.
            _lodLevel = 0;
            Focus.CASPart = casp;
            // Update assigns the same CAS part to Focus again. That second assignment raises no
            // notifications, but the CASPart setter still calls UpdateTexture.
            Update(casp);
        }

        public virtual void Update(CASPartResource casp)
        {
            // Taking the age and gender from the CAS part can call UpdateMannequin, which refills
            // the default slots before their visibility is decided below.
            AgeGender = casp.AgeGender;
            Focus.CASPart = casp;
            Focus.Visible = true;

            // This query is deferred, so it is re-run for each default part inside the loop.
            var casp_parts = Parts.Where(x => !x.IsDefault).Select(x => x.CASPart).Where(x => x != null);
            foreach (var defaults in Parts.Where(x => x.IsDefault))
            {
                // A default part stays visible only if it is compatible with every non-default CAS
                // part, and with no such parts All is true, so every default part shows. For
                // example, if Focus holds a FullBody part, default parts whose CAS part is
                // UpperBody or LowerBody are hidden.
                defaults.Visible = casp_parts.All(x => defaults.IsCompatible(x));
            }
        }

        /// <summary>
        /// Parts hear the change notification and call UpdateMeshes; UpdateMannequin runs first so
        /// the meshes are rebuilt for the refilled slots.
        /// </summary>
        public int LodLevel
        {
            get { return _lodLevel; }
            set
            {
                if (_lodLevel != value)
                {
                    _lodLevel = value;
                    IsChanged = true;
                    UpdateMannequin();
                    OnPropertyChanged(nameof(LodLevel));
                }
            }
        }

        public IEnumerable<IBitmap> BaseTexture
        {
            get
            {
                // Keeps one default part per distinct DiffuseMap, the first in Parts order, so
                // slots that share a diffuse map contribute one texture. Null textures are not
                // filtered out here, unlike OverlayTexture.
                var resource = this.Parts.Where(x => x.IsDefault && x.CASPart != null)
                    .GroupBy(x => x.CASPart.DiffuseMap)
                    .Select(x => x.First())
                    .Select(x => x.Texture)
                    .ToArray();

                return resource;
            }
        }

        public IEnumerable<IBitmap> OverlayTexture
        {
            get
            {
                // Accessories are left out, non-default parts are reduced to one per DiffuseMap,
                // and parts without a loaded texture are dropped.
                var resource = this.Parts.Where(x => !x.IsDefault && x.CASPart != null)
                    .Where(x => !x.IsAccessory)
                    .GroupBy(x => x.CASPart.DiffuseMap)
                    .Select(x => x.First())
                    .Select(x => x.Texture)
                    .Where(x => x != null)
                    .ToArray();

                return resource;
            }
        }

        public SimBody GetSim()
        {
            return SimBody.FromAgeGender(this.AgeGender, this.Species, this.OccultTags, this.FocusBodyType);
        }

        /// <summary>
        /// Focus is not touched, so the previewed part survives a refill. Each assignment resolves
        /// the id through GlobalSource and may reload that part's meshes and texture.
        /// </summary>
        public virtual void UpdateMannequin()
        {
            SimBody sim = this.GetSim();

            this.Head.CASPartInstance = sim.Head;
            this.Teeth.CASPartInstance = sim.Teeth;

            this.Top.CASPartInstance = sim.Top;
            this.Bottom.CASPartInstance = sim.Bottom;
            this.Body.CASPartInstance = sim.Body;
            this.Feet.CASPartInstance = sim.Feet;

            this.EyeBrows.CASPartInstance = sim.EyeBrows;
            this.EyeColor.CASPartInstance = sim.EyeColor;

            this.Tail.CASPartInstance = sim.Tail;
            this.Ears.CASPartInstance = sim.Ears;
            this.Whiskers.CASPartInstance = sim.Whiskers;
            this.Forelock.CASPartInstance = sim.Forelock;
            this.Feathers.CASPartInstance = sim.Feathers;
            this.Mane.CASPartInstance = sim.Mane;
            this.NoseColor.CASPartInstance = sim.NoseColor;
            this.HoofColor.CASPartInstance = sim.HoofColor;
        }

        public virtual void Dispose()
        {
            // Iterates over a copy because Parts is modified inside the loop. The slot properties
            // keep referencing the disposed parts.
            foreach (var part in Parts.ToArray())
            {
                part.Dispose();
                Parts.Remove(part);
            }
        }
    }

    /// <summary>
    /// Parts are tied to one mannequin for life: the constructor registers the part and subscribes
    /// to the mannequin's events, and Dispose undoes both.
    /// </summary>
    public abstract class MannequinPart : ViewModelBase, IMannequinPart, IDisposable
    {
        public bool IsDefault { get; }

        /// <summary>
        /// A part with no CAS part counts as not being an accessory.
        /// </summary>
        public bool IsAccessory => caspart?.IsAccessory() ?? false;
        public IResourceProvider GlobalSource => Body.GlobalSource;

        protected MannequinPart(Mannequin body, bool _isDefault = true)
        {
            Body = body;
            IsDefault = _isDefault;
            // Registration happens in the constructor, so every part built through this
            // constructor shows up in the owner's Parts, DefaultParts and NonDefaultParts.
            Body.Parts.Add(this);
            Body.PropertyChanged += OnBodyPropertyChanged;
        }

        private void OnBodyPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                // nameof(LodLevel) resolves to "LodLevel", which matches the name the mannequin
                // raises for its own LodLevel property.
                case nameof(LodLevel):
                    UpdateMeshes();
                    break;
            }
        }

        public int LodLevel => Body.LodLevel;

        /// <summary>
        /// Returns false when the target would occupy this part's body type. Three cases apply: the
        /// same body type, a FullBody target against an UpperBody or LowerBody part, and a Tail
        /// target against a Shoes or LowerBody part. A part with no CAS part has body type None, so
        /// it clashes only with a target whose body type is also None.
        /// </summary>
        public bool IsCompatible(CASPartResource target)
        {
            if (target.BodyType == BodyType)
            {
                return false;
            }
            else if (target.BodyType == BodyType.FullBody && BodyType is (BodyType.UpperBody or BodyType.LowerBody))
            {
                return false;
            }
            else if (target.BodyType == BodyType.Tail && BodyType is (BodyType.Shoes or BodyType.LowerBody))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// None stands in when no CAS part is assigned, which the checks in IsCompatible rely on.
        /// </summary>
        public BodyType BodyType => caspart?.BodyType ?? BodyType.None;

        public override string ToString()
        {
            return $@"[MannequinPart: IsDefault={IsDefault},  BodyType={BodyType}, CASPart={CASPart}, Visible={Visible}]";
        }

        private Mannequin _body;

        public Mannequin Body
        {
            get { return _body; }
            // GlobalSource and LodLevel are both read through Body, so listeners are told to
            // re-read them when the owner changes.
            private set { if (object.Equals(_body, value)) { return; } _body = value; IsChanged = true; OnPropertyChanged(nameof(GlobalSource));
                        OnPropertyChanged(nameof(LodLevel));
                        OnPropertyChanged(nameof(Body)); }
        }

        private IBitmap _texture;

        public IBitmap Texture
        {
            get { return _texture; }
            set { if (object.Equals(_texture, value)) { return; } _texture = value; IsChanged = true; OnPropertyChanged(nameof(Texture)); }
        }
        
        private SolneNia.Data.IO.CAS.CASPartResource caspart;

        public SolneNia.Data.IO.CAS.CASPartResource CASPart
        {
            get
            {
                return caspart;
            }
            set
            {
                // Captures the previous prototype and age/gender before replacing the CAS part, so
                // that a change in either one triggers a mesh reload. For example, a new CAS part
                // with the same PrototypeId and AgeGender value only refreshes the texture.
                if (caspart != value)
                {
                    var oldInst = PrototypeId;
                    var oldAgeGender = AgeGenderValue;

                    caspart = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(IsAccessory));
                    OnPropertyChanged(nameof(BodyType));

                    OnPropertyChanged(nameof(PrototypeId));
                    OnPropertyChanged(nameof(AgeGenderValue));
                    OnPropertyChanged(nameof(CASPartInstance));
                    OnPropertyChanged(nameof(CASPart));

                    if (oldInst != PrototypeId || oldAgeGender != AgeGenderValue)
                    {
                        UpdateMeshes();
                    }
                }

                // Runs even when the same CAS part is assigned again, so reassigning it forces a
                // texture refresh.
                UpdateTexture();
            }
        }

        public ulong PrototypeId
        {
            get
            {
                // Zero stands for "no CAS part", here and in AgeGenderValue and CASPartInstance.
                return caspart?.PrototypeId ?? 0;
            }
        }

        public uint AgeGenderValue
        {
            get
            {
                return caspart?.AgeGender?.Value ?? 0;
            }
        }

        public ulong CASPartInstance
        {
            get
            {
                return caspart?.Key.Instance ?? 0;
            }
            set
            {
                if (CASPartInstance == value)
                {
                    return;
                }

                // An id that GlobalSource cannot find, including 0 when a CAS part is currently
                // set, clears the CAS part. When nothing is set, assigning 0 matches the current
                // value and returns early.
                if (GlobalSource.Find(CASPartResource.Type, value) is { } rec)
                {
                    CASPart = rec.Data<CASPartResource>();
                }
                else
                {
                    CASPart = null;
                }

                IsChanged = true;
                // Setting CASPart already raised this notification when the part changed, so
                // listeners can receive it twice.
                OnPropertyChanged(nameof(CASPartInstance));
            }
        }

        public abstract void UpdateTexture();

        public abstract void UpdateMeshes();

        public void Dispose()
        {
            // Unsubscribes before clearing Body, so a later LodLevel change on the former owner no
            // longer reaches this part. Clearing Body raises notifications through its setter.
            if (Body != null)
            {
                Body.PropertyChanged -= OnBodyPropertyChanged;
                Body = null;
            }

            this.caspart = null;

            // Only non-default parts dispose their texture; default parts drop their CAS part but
            // keep the texture reference.
            if (!this.IsDefault)
            {
                this.Texture?.Dispose();
                this.Texture = null;
            }
        }


        private bool _visible;

        /// <summary>
        /// Set by Mannequin.Update from the compatibility checks. It is virtual so subclasses can
        /// react to visibility changes.
        /// </summary>
        public virtual bool Visible
        {
            get { return _visible; }
            set { if (_visible == value) { return; } _visible = value; IsChanged = true; OnPropertyChanged(nameof(Visible)); }
        }
    }

    /// <summary>
    /// Wraps one skintone resource for display and loads its preview texture on first read.
    /// </summary>
    public class MannequinSkinTone : ViewModelBase
    {
        private Mannequin body;
        private IBitmap _texture;

        public MannequinSkinTone(Mannequin body, SkintoneResource tone)
        {
            this.body = body;
            ToneResource = tone;
        }

        private SolneNia.Data.IO.CAS.SkintoneResource _toneResource;

        public SolneNia.Data.IO.CAS.SkintoneResource ToneResource
        {
            get { return _toneResource; }
            set { if (object.Equals(_toneResource, value)) { return; } _toneResource = value; IsChanged = true; OnPropertyChanged(nameof(Texture)); OnPropertyChanged(nameof(ToneResource)); }
        }

        public IBitmap Texture
        {
            get
            {
                // The texture is loaded once, from the tone's NoTan overlay texture through the
                // owning mannequin's GlobalSource, and cached in the field afterwards.
                if (_texture == null)
                {
                    if (ToneResource == null)
                    {
                        Texture = null;
                    }
                    else
                    {
                        var builder = new SimBuilder(body.GlobalSource, 0, true);
                        _texture = builder.LoadSkinTexture(ToneResource.NoTan.OverlayTexture);

                    }
                }

                return _texture;
            }
            set { if (object.Equals(_texture, value)) { return; } _texture = value; IsChanged = true; OnPropertyChanged(nameof(Texture)); }
        }
    }
}
