/*
 * Backs an editor panel for one CAS part resource. It exposes the part's age and gender flags, its
 * two part flag sets, its body type and its tag categories as bindable properties. Each setter
 * writes straight into the selected CASPartResource, sets IsChanged and raises change
 * notifications for every property derived from that value. The constructor builds a fixed tag
 * catalogue: plain categories that always apply, body categories that apply only when the part's
 * body type is in their list, and a sorted list of selectable body types. SelectedSwatch must be
 * set before most properties are read, and LocalPackage must be set before the apply-all commands
 * or the patch checks run. Those commands and checks scan the package for parts that share the
 * current PrototypeId and may prompt through the window before changing them.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;

namespace SolneNia.ViewModels.CAS.Categorization
{
	/// <summary>
	/// Edits one selected CASPartResource at a time, held in cas_part. The per-flag properties
	/// below are thin views over that object, so assigning SelectedSwatch moves all of them to the
	/// new part at once. IDisposable lets the owner release the category and body type objects
	/// built in the constructor.
	/// </summary>
	public class CASCategorizationManagerViewModel : ViewModelBase, IDisposable
	{
		
		/// <summary>
		/// The part being edited and the single source for the flag, age and body type properties.
		/// Only the AgeGender, PartFlags and PartFlags2 getters and AvailableCategories check it
		/// for null. The other members that read the part expect a part to be selected.
		/// </summary>
		private CASPartResource cas_part;
		
		/// <summary>
		/// Categories offered whatever the body type: age, gender, occult, outfit, colour palette,
		/// fabric and archetype, followed by the two style lists appended at the end of the
		/// constructor. AvailableCategories places these ahead of any matching body categories.
		/// </summary>
		private ObservableCollection<CASCategory> categories;
		
		/// <summary>
		/// Categories tied to body types; each is offered only when its BodyTypes list contains the
		/// part's body type. Their order matters because BodyCategory returns the first match, and
		/// colorCategory, which comes first, covers every body type except Hair.
		/// </summary>
		private ObservableCollection<CASBodyCategory> body_categories;
		
		/// <summary>
		/// Picker entries, one per listed BodyType, sorted by localized name before they are
		/// wrapped in this collection.
		/// </summary>
		private ObservableCollection<CASBodyTypeViewModel> body_types;
		
		/// <summary>
		/// Package searched by the apply-all commands and wrapped in a provider by the two patch
		/// checks. It has to be set before either runs.
		/// </summary>
		private IDBPFPackage _localPackage;
		/// <summary>
		/// Backing fields for the three apply-all commands. They are assigned once, in the
		/// constructor, through the private property setters.
		/// </summary>
		private ICommand apply_all_part_flags;
		private ICommand apply_all_age_gender;
		private ICommand apply_all_body_type;
		/// <summary>
		/// Dialog host used for the Confirm and Alert prompts. The constructor receives it, and the
		/// Window property can replace it later.
		/// </summary>
		private IWindow window;

		
		/// <summary>
		/// Returns the part's AgeGender object, or null when no part is selected. The setter
		/// replaces the whole object and expects a part to be selected.
		/// </summary>
		public AgeGenderFlags AgeGender
		{
			get
			{
				AgeGenderFlags result;
				// The null guard lets bindings read this property before any part is selected.
				if (this.cas_part == null)
				{
					result = null;
				}
				else
				{
					result = this.cas_part.AgeGender;
				}
				return result;
			}
			set
			{
				// object.Equals skips the write and the notifications when the same object is
				// assigned again. Whether two distinct flag objects count as equal depends on
				// their own Equals.
				if (!object.Equals(this.AgeGender, value))
				{
					// After the replacement, the seven age bools read from the new instance, so
					// each of them is raised along with AgeGender.
					this.cas_part.AgeGender = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Toddler");
					base.OnPropertyChanged("Child");
					base.OnPropertyChanged("Infant");
					base.OnPropertyChanged("Teen");
					base.OnPropertyChanged("YoungAdult");
					base.OnPropertyChanged("Adult");
					base.OnPropertyChanged("Elder");
					base.OnPropertyChanged("AgeGender");
				}
			}
		}

		
		/// <summary>
		/// Same pattern as AgeGender, applied to the first flag set. The getter returns null when
		/// no part is selected.
		/// </summary>
		public CASPartFlags PartFlags
		{
			get
			{
				CASPartFlags result;
				if (this.cas_part == null)
				{
					result = null;
				}
				else
				{
					result = this.cas_part.PartFlags;
				}
				return result;
			}
			set
			{
				if (!object.Equals(this.PartFlags, value))
				{
					// Replacing the flag object changes what AllowForRandom and
					// RestrictOppositeGender read, so both are raised together with PartFlags.
					this.cas_part.PartFlags = value;
					base.IsChanged = true;
					base.OnPropertyChanged("AllowForRandom");
					base.OnPropertyChanged("RestrictOppositeGender");
					base.OnPropertyChanged("PartFlags");
				}
			}
		}

		
		/// <summary>
		/// Second flag set, handled the same way as PartFlags; it returns null when no part is
		/// selected.
		/// </summary>
		public CASPartFlags2 PartFlags2
		{
			get
			{
				CASPartFlags2 result;
				if (this.cas_part == null)
				{
					result = null;
				}
				else
				{
					result = this.cas_part.PartFlags2;
				}
				return result;
			}
			set
			{
				if (!object.Equals(this.PartFlags2, value))
				{
					// RestrictOppositeFrame is the only bool here that reads from this object, so
					// it is the only dependent property raised.
					this.cas_part.PartFlags2 = value;
					base.IsChanged = true;
					base.OnPropertyChanged("RestrictOppositeFrame");
					base.OnPropertyChanged("PartFlags2");
				}
			}
		}

		
		/// <summary>
		/// Command that copies the current part's two flag sets onto its sibling parts. The private
		/// setter is reached only from the constructor, so its IsChanged and notification side
		/// effects happen during construction.
		/// </summary>
		public ICommand ApplyAllPartFlags
		{
			get
			{
				return this.apply_all_part_flags;
			}
			private set
			{
				if (!object.Equals(this.apply_all_part_flags, value))
				{
					this.apply_all_part_flags = value;
					base.IsChanged = true;
					base.OnPropertyChanged("ApplyAllPartFlags");
				}
			}
		}

		
		/// <summary>
		/// Command that copies the current part's AgeGender onto its siblings after a confirmation.
		/// It is assigned once, in the constructor.
		/// </summary>
		public ICommand ApplyAllAgeGender
		{
			get
			{
				return this.apply_all_age_gender;
			}
			private set
			{
				if (!object.Equals(this.apply_all_age_gender, value))
				{
					this.apply_all_age_gender = value;
					base.IsChanged = true;
					base.OnPropertyChanged("ApplyAllAgeGender");
				}
			}
		}

		
		/// <summary>
		/// Command that copies the current part's body type onto every part that shares its
		/// PrototypeId, after a confirmation. It is assigned once, in the constructor.
		/// </summary>
		public ICommand ApplyAllBodyType
		{
			get
			{
				return this.apply_all_body_type;
			}
			private set
			{
				if (!object.Equals(this.apply_all_body_type, value))
				{
					this.apply_all_body_type = value;
					base.IsChanged = true;
					base.OnPropertyChanged("ApplyAllBodyType");
				}
			}
		}

		
		/// <summary>
		/// Takes the dialog host, wires up the three commands and builds the whole tag catalogue.
		/// The part and the package arrive later through SelectedSwatch and LocalPackage; the
		/// command bodies read them only when a command runs. Order of construction: commands, the
		/// colour body category, the plain categories, the other body categories and their tags,
		/// the sorted body type list, and finally the two style categories.
		/// </summary>
		public CASCategorizationManagerViewModel(IWindow window)
		{
			this.window = window;
			this.categories = new ObservableCollection<CASCategory>();
			// Walks every CAS part entry in LocalPackage except the one whose Instance equals the
			// current part's key instance. Each entry with a matching PrototypeId has both flag
			// sets overwritten with Copy results, so a sibling never receives the editor's own
			// flag objects. No confirmation is asked before the loop starts.
			this.ApplyAllPartFlags = new GenericUserCommand(delegate(object z)
			{
				// The Instance filter is applied before fetching, so the current part's own entry
				// is never loaded or modified by this command.
				foreach (IDBPFResourcePointer dbpfresourcePointer in from x in this._localPackage.FindAllByType(CASPartResource.Type)
				where x.Instance != this.cas_part.Key.Instance
				select x)
				{
					// When either restriction flag is on, the gender patch check runs before each
					// sibling is fetched. If the user declines the update prompt, the command
					// returns at once: siblings handled in earlier iterations keep their new
					// flags, and the completion alert is skipped.
					bool restrictsOpposite = this.cas_part.PartFlags.RestrictOppositeGender || this.cas_part.PartFlags2.RestrictOppositeFrame;
					if (restrictsOpposite && !this.EnsureGenderPatchCASPart())
					{
						return;
					}
					CASPartResource casPartResource = this._localPackage.FetchResource<CASPartResource>(dbpfresourcePointer);
					// Entries are matched on PrototypeId only after fetching, so parts of other
					// prototypes in the same package are loaded but left unchanged.
					if (casPartResource.PrototypeId == this.cas_part.PrototypeId)
					{
						// Both flag sets are replaced together, so a sibling ends up with the same
						// AllowForRandom, RestrictOppositeGender and RestrictOppositeFrame values
						// as the current part.
						casPartResource.PartFlags = this.cas_part.PartFlags.Copy<CASPartFlags>();
						casPartResource.PartFlags2 = this.cas_part.PartFlags2.Copy<CASPartFlags2>();
					}
				}
				// The alert appears whenever the loop ends without an early return, including when
				// no sibling matched.
				this.window.Alert(Strings.editor_cas_part_flag_applied_all, null);
			});
			// If the current part has Toddler set, outdated siblings must first be raised to the
			// toddler version. Declining that prompt ends the command before the apply-all
			// confirmation is shown.
			this.ApplyAllAgeGender = new GenericUserCommand(delegate(object z)
			{
				bool toddler = this.cas_part.AgeGender.Toddler;
				if (toddler && !this.EnsureToddlerPatchCASPart())
				{
					return;
				}
				// Siblings are touched only after this confirmation. The current part's own entry
				// is excluded by its key Instance, and each matching sibling receives its own Copy
				// of the current AgeGender.
				if (this.window.Confirm(Strings.editor_cas_apply_all_confirm, Strings.main_confirm))
				{
					foreach (IDBPFResourcePointer dbpfresourcePointer in from x in this._localPackage.FindAllByType(CASPartResource.Type)
					where x.Instance != this.cas_part.Key.Instance
					select x)
					{
						// A fetched sibling with a different PrototypeId is skipped, even though
						// it was loaded.
						CASPartResource casPartResource = this._localPackage.FetchResource<CASPartResource>(dbpfresourcePointer);
						if (casPartResource.PrototypeId == this.cas_part.PrototypeId)
						{
							casPartResource.AgeGender = this.cas_part.AgeGender.Copy<AgeGenderFlags>();
						}
					}
					this.window.Alert(Strings.editor_cas_age_gender_applied_all, null);
				}
			});
			// Unlike the other two commands, this query fetches every CAS part in the package
			// without excluding the current instance. The current part's own entry is therefore
			// fetched and given the same body type. No patch check applies here.
			this.ApplyAllBodyType = new GenericUserCommand(delegate(object z)
			{
				if (this.window.Confirm(Strings.editor_cas_apply_all_confirm, Strings.main_confirm))
				{
					foreach (CASPartResource casPartResource in from x in this._localPackage.FindAllByType(CASPartResource.Type)
					select this._localPackage.FetchResource<CASPartResource>(x))
					{
						if (casPartResource.PrototypeId == this.cas_part.PrototypeId)
						{
							// BodyType and AdditionalTextureSpace both receive the current body
							// type, which matches what the BodyType property setter does for the
							// selected part.
							casPartResource.BodyType = this.cas_part.BodyType;
							casPartResource.AdditionalTextureSpace = this.cas_part.BodyType;
						}
					}
					this.window.Alert(Strings.editor_cas_cat_applyAll_oncifmration, null);
				}
			});
			// Hair is the only body type left out of the generic colour category. Hair parts get
			// hair colour tags through hairColorCategory instead.
			BodyType[] excludeColorBody = new BodyType[]
			{
				BodyType.Hair
			};
			// The body type list comes from every value of the BodyType enum except the
			// exclusions, so any enum member other than Hair is covered. Because this category
			// comes first in body_categories, BodyCategory returns it for every body type except
			// Hair.
			CASBodyCategory colorCategory = new CASBodyCategory(this, (from x in Enum.GetValues(typeof(BodyType)).OfType<BodyType>()
			where !excludeColorBody.Contains(x)
			select x).ToArray<BodyType>(), TagCategory.Color, "tag_bb_colors");
			// Colour tags are CASBodyTypeTag entries owned by this body category. Each one pairs a
			// TagValue with a string key.
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Red, "tag_red"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Blue, "tag_blue"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Green, "tag_green"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Orange, "tag_orange"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Yellow, "tag_yellow"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Purple, "tag_purple"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_White, "tag_white"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Pink, "tag_pink"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Gray, "tag_gray"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Black, "tag_black"));
			colorCategory.Tags.Add(new CASBodyTypeTag(colorCategory, TagValue.Color_Brown, "tag_brown"));
			// Plain categories take no body type and are filled with CASCategoryTag entries. Each
			// is added to categories right after its tags, which fixes the order in
			// AvailableCategories: age, gender, occult, outfit, colour palette, fabric, archetype.
			CASCategory ageAppropriateCategory = new CASCategory(this, TagCategory.AgeAppropriate, "cas_tag_age_appropriate");
			ageAppropriateCategory.Tags.Add(new CASCategoryTag(ageAppropriateCategory, TagValue.AgeAppropriate_Adult, "cas_tag_adult"));
			ageAppropriateCategory.Tags.Add(new CASCategoryTag(ageAppropriateCategory, TagValue.AgeAppropriate_Child, "cas_tag_child"));
			ageAppropriateCategory.Tags.Add(new CASCategoryTag(ageAppropriateCategory, TagValue.AgeAppropriate_Elder, "cas_tag_elder"));
			ageAppropriateCategory.Tags.Add(new CASCategoryTag(ageAppropriateCategory, TagValue.AgeAppropriate_Teen, "cas_tag_teen"));
			ageAppropriateCategory.Tags.Add(new CASCategoryTag(ageAppropriateCategory, TagValue.AgeAppropriate_YoungAdult, "cas_tag_young_adult"));
			ageAppropriateCategory.Tags.Add(new CASCategoryTag(ageAppropriateCategory, TagValue.AgeAppropriate_Toddler, "cas_tag_toddler"));
			ageAppropriateCategory.Tags.Add(new CASCategoryTag(ageAppropriateCategory, TagValue.AgeAppropriate_Infant, "cas_tag_infant"));
			this.categories.Add(ageAppropriateCategory);
			// In this file the gender-appropriate tags are not linked to the Male and Female flags
			// that are edited through AgeGender.
			CASCategory genderAppropriateCategory = new CASCategory(this, TagCategory.GenderAppropriate, "cas_tag_fashion_choice");
			genderAppropriateCategory.Tags.Add(new CASCategoryTag(genderAppropriateCategory, TagValue.GenderAppropriate_Female, "cas_tag_fashion_choice_feminine"));
			genderAppropriateCategory.Tags.Add(new CASCategoryTag(genderAppropriateCategory, TagValue.GenderAppropriate_Male, "cas_tag_fashion_choice_masculine"));
			this.categories.Add(genderAppropriateCategory);
			CASCategory occultCategory = new CASCategory(this, TagCategory.Occult, "editor_cas_occult");
			occultCategory.Tags.Add(new CASCategoryTag(occultCategory, TagValue.Occult_Human, "cas_tag_human"));
			occultCategory.Tags.Add(new CASCategoryTag(occultCategory, TagValue.Occult_Alien, "cas_tag_alien"));
			occultCategory.Tags.Add(new CASCategoryTag(occultCategory, TagValue.Occult_Mermaid, "cas_tag_mermaid"));
			occultCategory.Tags.Add(new CASCategoryTag(occultCategory, TagValue.Occult_Vampire, "cas_tag_vampire"));
			occultCategory.Tags.Add(new CASCategoryTag(occultCategory, TagValue.Occult_Witch, "cas_tag_spellcaster"));
			occultCategory.Tags.Add(new CASCategoryTag(occultCategory, TagValue.Occult_Werewolf, "cas_tag_werewolf"));
			this.categories.Add(occultCategory);
			// The outfit category carries fourteen outfit tag values, all offered whatever the
			// part's body type.
			CASCategory outfitCategory = new CASCategory(this, TagCategory.OutfitCategory, "editor_cas_outfit");
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Athletic, "cas_tag_athletic"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Bathing, "cas_tag_bathing"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Career, "cas_tag_career"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Everyday, "cas_tag_everyday"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Formal, "cas_tag_formal"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Party, "cas_tag_party"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_RetailUniforms, "cas_tag_retail"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Situation, "cas_tag_situation"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Sleep, "cas_tag_sleep"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Swimwear, "cas_tag_swimwear"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Witch, "cas_tag_witch"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_Batuu, "cas_tag_batuu"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_HotWeather, "cas_tag_hot_weather"));
			outfitCategory.Tags.Add(new CASCategoryTag(outfitCategory, TagValue.OutfitCategory_ColdWeather, "cas_tag_cold_weather"));
			this.categories.Add(outfitCategory);
			CASCategory colorPaletteCategory = new CASCategory(this, TagCategory.ColorPalette, "editor_cas_color_palette");
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_EarthTones, "cas_tag_palette_earthtones"));
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_GothRockPunk, "cas_tag_palette_goth_rock_punk"));
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_GrayscaleDark, "cas_tag_palette_grayscale_dark"));
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_GrayscaleLight, "cas_tag_palette_grayscale_light"));
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_Jewel, "cas_tag_palette_jewel"));
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_Spring, "cas_tag_palette_spring"));
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_Summer, "cas_tag_palette_summer"));
			colorPaletteCategory.Tags.Add(new CASCategoryTag(colorPaletteCategory, TagValue.ColorPalette_Winter, "cas_tag_palette_winter"));
			this.categories.Add(colorPaletteCategory);
			CASCategory fabricCategory = new CASCategory(this, TagCategory.Fabric, "editor_cas_fabric");
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Cotton, "cas_tag_cotton"));
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Denim, "cas_tag_denim"));
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Leather, "cas_tag_leather"));
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Metal, "cas_tag_metal"));
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Silk, "cas_tag_silk"));
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Silver, "cas_tag_silver"));
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Synthetic, "cas_tag_synthetic"));
			fabricCategory.Tags.Add(new CASCategoryTag(fabricCategory, TagValue.Fabric_Wool, "cas_tag_wool"));
			this.categories.Add(fabricCategory);
			// Archetype is the last plain category added before the body categories are created.
			CASCategory archetypeCategory = new CASCategory(this, TagCategory.Archetype, "cas_tag_archetype");
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_African, "cas_tag_archetype_african"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_Asian, "cas_tag_archetype_asian"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_Caucasian, "cas_tag_archetype_caucasian"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_Island, "cas_tag_archetype_island"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_Latin, "cas_tag_archetype_latin"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_MiddleEastern, "cas_tag_archetype_middle_eastern"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_NorthAmerican, "cas_tag_archetype_north_american"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_NativeAmerican, "cas_tag_archetype_native_american"));
			archetypeCategory.Tags.Add(new CASCategoryTag(archetypeCategory, TagValue.Archetype_SouthAsian, "cas_tag_archetype_south_asian"));
			this.categories.Add(archetypeCategory);
			// Single-body-type categories use the constructor overload that takes one BodyType.
			// FullBody, Top and Bottom share the same label key but carry different TagCategory
			// values.
			CASBodyCategory fullBodyCategory = new CASBodyCategory(this, BodyType.FullBody, TagCategory.FullBody, "editor_cas_sub_part_type");
			CASBodyCategory topCategory = new CASBodyCategory(this, BodyType.UpperBody, TagCategory.Top, "editor_cas_sub_part_type");
			CASBodyCategory bottomCategory = new CASBodyCategory(this, BodyType.LowerBody, TagCategory.Bottom, "editor_cas_sub_part_type");
			CASBodyCategory hatCategory = new CASBodyCategory(this, BodyType.Hat, TagCategory.Hat, "cas_tag_hat_type");
			CASBodyCategory eyeColorCategory = new CASBodyCategory(this, BodyType.Eyecolor, TagCategory.EyeColor, "cas_tag_eye_color");
			CASBodyCategory hairTypeCategory = new CASBodyCategory(this, BodyType.Hair, TagCategory.Hair, "cas_tag_hair_type");
			// Hair colour tags apply to head hair, eyebrows and facial hair alike, so choosing any
			// of those three body types offers this category.
			CASBodyCategory hairColorCategory = new CASBodyCategory(this, new BodyType[]
			{
				BodyType.Hair,
				BodyType.Eyebrows,
				BodyType.FacialHair
			}, TagCategory.HairColor, "cas_tag_hair_color");
			// Mane colour reuses TagCategory.HairColor with its own tag list for the four horse
			// hair body types. For those body types this category and breedCategory are offered,
			// while hairColorCategory is not.
			CASBodyCategory maneColorCategory = new CASBodyCategory(this, new BodyType[]
			{
				BodyType.HairMane,
				BodyType.HairFeathers,
				BodyType.HairTail,
				BodyType.HairForelock
			}, TagCategory.HairColor, "cas_tag_hair_color");
			// Breed shares its body type list with maneColorCategory, so the two are always
			// offered together.
			CASBodyCategory breedCategory = new CASBodyCategory(this, new BodyType[]
			{
				BodyType.HairMane,
				BodyType.HairFeathers,
				BodyType.HairTail,
				BodyType.HairForelock
			}, TagCategory.Breed, "cas_tag_breed");
			CASBodyCategory hairTextureCategory = new CASBodyCategory(this, BodyType.Hair, TagCategory.HairTexture, "cas_tag_hair_texture");
			// Hair length covers head hair and facial hair. With Hair selected it is the first
			// match in body_categories, so BodyCategory returns it rather than hairTypeCategory.
			CASBodyCategory hairLengthCategory = new CASBodyCategory(this, new BodyType[]
			{
				BodyType.Hair,
				BodyType.FacialHair
			}, TagCategory.HairLength, "cas_tag_hair_length");
			CASBodyCategory shoesCategory = new CASBodyCategory(this, BodyType.Shoes, TagCategory.Shoes, "cas_tag_shoe_type");
			CASBodyCategory growthTypeCategory = new CASBodyCategory(this, new BodyType[]
			{
				BodyType.FacialHair
			}, TagCategory.GrowthType, "cas_tag_hair_growth_type");
			// Growth type and growth level are filled with CASCategoryTag entries, while the other
			// body categories use CASBodyTypeTag.
			growthTypeCategory.Tags.Add(new CASCategoryTag(growthTypeCategory, TagValue.GrowthType_FacialHair_Beard, Strings.cas_tag_beard));
			growthTypeCategory.Tags.Add(new CASCategoryTag(growthTypeCategory, TagValue.GrowthType_FacialHair_Goatee, Strings.cas_tag_goatee));
			growthTypeCategory.Tags.Add(new CASCategoryTag(growthTypeCategory, TagValue.GrowthType_FacialHair_Mustache, Strings.cas_tag_mustache));
			growthTypeCategory.Tags.Add(new CASCategoryTag(growthTypeCategory, TagValue.GrowthType_FacialHair_SoulPatch, "cas_tag_facial_hair_soulpatch"));
			growthTypeCategory.Tags.Add(new CASCategoryTag(growthTypeCategory, TagValue.GrowthType_FacialHair_ChinStrap, "cas_tag_facial_hair_chinstrap"));
			// Growth level spans facial hair and the four body hair areas. Its four tags are the
			// ordered levels 0 to 3.
			CASBodyCategory growthLevelCategory = new CASBodyCategory(this, new BodyType[]
			{
				BodyType.FacialHair,
				BodyType.BodyHairArm,
				BodyType.BodyHairLeg,
				BodyType.BodyHairTorsoBack,
				BodyType.BodyHairTorsoFront
			}, TagCategory.GrowthLevel, "cas_tag_hair_growth_level");
			growthLevelCategory.Tags.Add(new CASCategoryTag(growthLevelCategory, TagValue.GrowthLevel_Hair_0, "cas_tag_hair_growth_level_0"));
			growthLevelCategory.Tags.Add(new CASCategoryTag(growthLevelCategory, TagValue.GrowthLevel_Hair_1, "cas_tag_hair_growth_level_1"));
			growthLevelCategory.Tags.Add(new CASCategoryTag(growthLevelCategory, TagValue.GrowthLevel_Hair_2, "cas_tag_hair_growth_level_2"));
			growthLevelCategory.Tags.Add(new CASCategoryTag(growthLevelCategory, TagValue.GrowthLevel_Hair_3, "cas_tag_hair_growth_level_3"));
			// The style list is built here, but it is added to categories only at the end of the
			// constructor, after the body type list is sorted.
			CASCategory styleCategory = new CASCategory(this, TagCategory.Style, Strings.cas_tag_style);
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_ArtsQuarter, Strings.tag_style_arts_quarter));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Bohemian, Strings.tag_style_bohemian));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Business, Strings.tag_style_business));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_CAS_BHM, Strings.tag_style_bhm));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_CAS_Branded_Anniversary21, Strings.tag_style_anniversary21));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_CAS_Branded_MAC, Strings.tag_style_mac));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_CAS_Depop, Strings.tag_style_depop));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_CAS_DesignedBy, Strings.tag_style_designedby));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Classics, Strings.tag_style_classics));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Country, Strings.tag_style_country));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_FashionDistrict, Strings.tag_style_fashion_district));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Festival_Dark, Strings.tag_style_festival_dark));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Festival_Food, Strings.tag_style_festival_food));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Festival_Light, Strings.tag_style_festival_light));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Festival_Nerd, Strings.tag_style_festival_nerd));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Festival_Romance, Strings.tag_style_festival_romance));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_FormalModern, Strings.tag_style_formal_modern));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_FormalTrendy, Strings.tag_style_formal_trendy));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenCitySleek, Strings.tag_style_gen_city_sleek));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenContemporaryBasic, Strings.tag_style_gen_contemporary_basic));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenContemporaryDesigner, Strings.tag_style_gen_contemporary_designer));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenOutdoorExplorer, Strings.tag_style_gen_outdoor_explorer));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenPartyTrendy, Strings.tag_style_gen_party_trendy));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenPolished, Strings.tag_style_gen_polished));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenPreppy, Strings.tag_style_gen_preppy));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenRomantic, Strings.tag_style_gen_romantic));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GenSummer, Strings.tag_style_gen_summer));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Glamping, Strings.tag_style_glamping));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_GothRockPunk, Strings.tag_style_goth_rock_punk));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Hipster, Strings.tag_style_hipster));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Islander, Strings.tag_style_islander));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_JapaneseContemporary, Strings.tag_style_japanese_contemporary));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Jungle, Strings.tag_style_jungle));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Uniform_ProfessorNPC_Good, Strings.tag_style_professor_good));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Uniform_ProfessorNPC_Grumpy, Strings.tag_style_professor_grumpy));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Uniform_ProfessorNPC_Hip, Strings.tag_style_professor_hip));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Uniform_ProfessorNPC_Smart, Strings.tag_style_professor_smart));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Seasonal_Fall, Strings.tag_style_seasonal_fall));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Seasonal_Spring, Strings.tag_style_seasonal_spring));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Seasonal_Summer, Strings.tag_style_seasonal_summer));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Seasonal_Winter, Strings.tag_style_seasonal_winter));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_SpiceMarket, Strings.tag_style_spice_market));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_Street, Strings.tag_style_street));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_NativeAmerican, Strings.tag_style_native_american));
			styleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_SEA, Strings.tag_style_sea));
			// A second category under the same TagCategory.Style with its own label, holding the
			// vampire archetype and walk-by tags. It is also appended at the end of the
			// constructor.
			CASCategory vampireStyleCategory = new CASCategory(this, TagCategory.Style, Strings.tag_style_vampire);
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireArchetype_Dracula, Strings.tag_style_vampire_archetype_dracula));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireArchetype_Modern, Strings.tag_style_vampire_archetype_modern));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireArchetype_Nosferatu, Strings.tag_style_vampire_archetype_nosferatu));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireArchetype_Punk, Strings.tag_style_vampire_archetype_punk));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireArchetype_Victorian, Strings.tag_style_vampire_archetype_victorian));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireWalkby_Modern, Strings.tag_style_vampire_walkby_modern));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireWalkby_Nosferatu, Strings.tag_style_vampire_walkby_nosferatu));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireWalkby_Punk, Strings.tag_style_vampire_walkby_punk));
			vampireStyleCategory.Tags.Add(new CASCategoryTag(styleCategory, TagValue.Style_VampireWalkby_Victorian, Strings.tag_style_vampire_walkby_victorian));
			// Hoof colour is tied to the hoof skin detail body type alone.
			CASBodyCategory hoofColorCategory = new CASBodyCategory(this, BodyType.SkinDetailHoofColor, TagCategory.HoofColor, "cas_tag_hoof_color");
			hoofColorCategory.Tags.Add(new CASBodyTypeTag(hoofColorCategory, TagValue.HoofColor_Dark, "cas_tag_hoof_color_dark"));
			hoofColorCategory.Tags.Add(new CASBodyTypeTag(hoofColorCategory, TagValue.HoofColor_DarkMix, "cas_tag_hoof_color_dark_mix"));
			hoofColorCategory.Tags.Add(new CASBodyTypeTag(hoofColorCategory, TagValue.HoofColor_Light, "cas_tag_hoof_color_light"));
			hoofColorCategory.Tags.Add(new CASBodyTypeTag(hoofColorCategory, TagValue.HoofColor_LightMix, "cas_tag_hoof_color_light_mix"));
			hoofColorCategory.Tags.Add(new CASBodyTypeTag(hoofColorCategory, TagValue.HoofColor_Mix, "cas_tag_hoof_color_mix"));
			// Horn colour applies only to the Horn body type.
			CASBodyCategory hornColorCategory = new CASBodyCategory(this, BodyType.Horn, TagCategory.HornColor, "cas_tag_horn_color");
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_Black, "cas_tag_horn_color_black"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_BlackGold, "cas_tag_horn_color_black_gold"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_BlackSilver, "cas_tag_horn_color_black_silver"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_Gold, "cas_tag_horn_color_gold"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_HotPink, "cas_tag_horn_color_hot_pink"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_Pastel, "cas_tag_horn_color_pastel"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_Pink, "cas_tag_horn_color_pink"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_Rainbow, "cas_tag_horn_color_rainbow"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_Silver, "cas_tag_horn_color_silver"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_White, "cas_tag_horn_color_white"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_WhiteGold, "cas_tag_horn_color_white_gold"));
			hornColorCategory.Tags.Add(new CASBodyTypeTag(hornColorCategory, TagValue.HornColor_WhiteSilver, "cas_tag_horn_color_white_silver"));
			// The collection is built before most body categories get their tags. It holds the
			// same category objects, so the tags added below still show through it. The order here
			// decides BodyCategory's first match and the order of body categories in
			// AvailableCategories.
			this.body_categories = new ObservableCollection<CASBodyCategory>
			{
				colorCategory,
				fullBodyCategory,
				topCategory,
				bottomCategory,
				hairLengthCategory,
				hairTypeCategory,
				hairColorCategory,
				maneColorCategory,
				hoofColorCategory,
				hornColorCategory,
				hairTextureCategory,
				growthTypeCategory,
				growthLevelCategory,
				hatCategory,
				eyeColorCategory,
				shoesCategory,
				breedCategory
			};
			// Tag lists for the body categories created above. Each tag names its owning category
			// as its first argument.
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Apron, "cas_tag_apron"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Costume, "cas_tag_costume"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Jumpsuits, "cas_tag_jumpsuits"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Lingerie, "cas_tag_lingerie"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Longdress, "cas_tag_long_dress"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Outerwear, "cas_tag_outerwear"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Overall, "cas_tag_overall"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Robe, "cas_tag_robe"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Shortdress, "cas_tag_short_dress"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Suits, "cas_tag_suits"));
			fullBodyCategory.Tags.Add(new CASBodyTypeTag(fullBodyCategory, TagValue.FullBody_Swimsuit, "cas_tag_swimsuit"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Bikini, "cas_tag_bikini"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Blouse, "cas_tag_blouse"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Brassiere, "cas_tag_brassiere"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_ButtonUps, "cas_tag_button_ups"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Jacket, "cas_tag_jacket"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Polo, "cas_tag_polo"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_ShirtTee, "cas_tag_teeshirt"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_SuitJacket, "cas_tag_suit_jacket"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Sweater, "cas_tag_sweater"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Sweatshirt, "cas_tag_sweatshirt"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Tanktop, "cas_tag_tank_top"));
			topCategory.Tags.Add(new CASBodyTypeTag(topCategory, TagValue.Top_Vest, "cas_tag_vest"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Cropped, "cas_tag_cropped"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Jeans, "cas_tag_jeans"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Leggings, "cas_tag_leggings"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Pants, "cas_tag_pant"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Shorts, "cas_tag_shorts"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Skirt, "cas_tag_skirt"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Swimwear, "cas_tag_bottom_swimwear"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Swimshort, "cas_tag_bottom_swimshorts"));
			bottomCategory.Tags.Add(new CASBodyTypeTag(bottomCategory, TagValue.Bottom_Underwear, "cas_tag_underwear"));
			hairTypeCategory.Tags.Add(new CASBodyTypeTag(hairTypeCategory, TagValue.Hair_Long, "cas_tag_long"));
			hairTypeCategory.Tags.Add(new CASBodyTypeTag(hairTypeCategory, TagValue.Hair_Medium, "cas_tag_medium"));
			hairTypeCategory.Tags.Add(new CASBodyTypeTag(hairTypeCategory, TagValue.Hair_Short, "cas_tag_short"));
			hairTypeCategory.Tags.Add(new CASBodyTypeTag(hairTypeCategory, TagValue.Hair_Straight, "cas_tag_straight"));
			hairTypeCategory.Tags.Add(new CASBodyTypeTag(hairTypeCategory, TagValue.Hair_Wavy, "cas_tag_wavy"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Auburn, "cas_tag_haircolor_auburn"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Black, "cas_tag_haircolor_black"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_NeutralBlack, "cas_tag_haircolor_neutral_black"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_BlackSaltAndPepper, "cas_tag_haircolor_black_salt_and_pepper"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Blonde, "cas_tag_haircolor_blonde"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_LightBlonde, "cas_tag_haircolor_light_blonde"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_NeutralBlonde, "cas_tag_haircolor_neutral_blonde"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_WhiteBlonde, "cas_tag_haircolor_white_blonde"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Brown, "cas_tag_haircolor_brown"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_LightBrown, "cas_tag_haircolor_light_brown"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_WarmBrown, "cas_tag_haircolor_warm_brown"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_BrownSaltAndPepper, "cas_tag_haircolor_brown_salt_and_pepper"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_DarkBlue, "cas_tag_haircolor_darkblue"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_DarkBrown, "cas_tag_haircolor_darkbrown"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_DirtyBlond, "cas_tag_haircolor_dirty_blonde"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Gray, "cas_tag_haircolor_gray"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Green, "cas_tag_haircolor_green"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_HotPink, "cas_tag_haircolor_hot_pink"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Orange, "cas_tag_haircolor_orange"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Platinum, "cas_tag_haircolor_platinum"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_PurplePastel, "cas_tag_haircolor_purple_pastel"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Red, "cas_tag_haircolor_red"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_Turquoise, "cas_tag_haircolor_turquoise"));
			hairColorCategory.Tags.Add(new CASBodyTypeTag(hairColorCategory, TagValue.HairColor_White, "cas_tag_haircolor_white"));
			// The mane list repeats some TagValue entries from hairColorCategory (Black, Brown,
			// White, Gray, PurplePastel). The two categories never share a body type, so a part
			// sees only one copy.
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_LightBay, "cas_tag_haircolor_light_bay"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_DarkBay, "cas_tag_haircolor_dark_bay"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_BayRoan, "cas_tag_haircolor_bay_roan"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_RedRoan, "cas_tag_haircolor_red_roan"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_Black, "cas_tag_haircolor_black"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_Brown, "cas_tag_haircolor_brown"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_Gold, "cas_tag_haircolor_gold"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_White, "cas_tag_haircolor_white"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_Gray, "cas_tag_haircolor_gray"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_DarkGray, "cas_tag_haircolor_dark_gray"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_DarkGrayCool, "cas_tag_haircolor_dark_gray_cool"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_DarkGrayWarm, "cas_tag_haircolor_dark_gray_warm"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_GrayWarm, "cas_tag_haircolor_gray_warm"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_LightGrayCool, "cas_tag_haircolor_light_gray_cool"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_LightGrayWarm, "cas_tag_haircolor_light_gray_warm"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_RoseGray, "cas_tag_haircolor_rose_gray"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_Chestnut, "cas_tag_haircolor_chestnut"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_LightChestnut, "cas_tag_haircolor_light_chestnut"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_LiverChestnut, "cas_tag_haircolor_liver_chestnut"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_BrownDun, "cas_tag_haircolor_brown_dun"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_RedDun, "cas_tag_haircolor_red_dun"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_YellowDun, "cas_tag_haircolor_yellow_dun"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_MouseDun, "cas_tag_haircolor_mouse_dun"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_Cremello, "cas_tag_haircolor_cremello"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_Palomino, "cas_tag_haircolor_palomino"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_SealBrown, "cas_tag_haircolor_seal_brown"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_BuckSkin, "cas_tag_haircolor_buckskin"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelBlue, "cas_tag_haircolor_pastel_blue"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelGreen, "cas_tag_haircolor_pastel_green"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelHotPink, "cas_tag_haircolor_pastel_hot_pink"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelOrange, "cas_tag_haircolor_pastel_orange"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelPink, "cas_tag_haircolor_pastel_pink"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelPurple, "cas_tag_haircolor_pastel_purple"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelRed, "cas_tag_haircolor_pastel_red"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelTurquoise, "cas_tag_haircolor_pastel_turquoise"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PastelYellow, "cas_tag_haircolor_pastel_yellow"));
			maneColorCategory.Tags.Add(new CASBodyTypeTag(maneColorCategory, TagValue.HairColor_PurplePastel, "cas_tag_haircolor_purple_pastel"));
			// Breed tags cover horse breeds only, which fits the four horse hair body types this
			// category is tied to.
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_AkhalTeke, "cas_tag_breed_horse_akhal_teke"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_AmericanQuarterHorse, "cas_tag_breed_horse_american_quarter_horse"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_AmericanSaddlebred, "cas_tag_breed_horse_american_saddlebred"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_AmericanStandardbred, "cas_tag_breed_horse_american_standardbred"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Andalusian, "cas_tag_breed_horse_andalusian"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_AngloArab, "cas_tag_breed_horse_anglo_arab"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Appaloosa, "cas_tag_breed_horse_appaloosa"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Arabian, "cas_tag_breed_horse_arabian"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_AustralianStockHorse, "cas_tag_breed_horse_australian_stock_horse"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Barb, "cas_tag_breed_horse_barb"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Clydesdale, "cas_tag_breed_horse_clydesdale"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_ColoradoRanger, "cas_tag_breed_horse_colorado_ranger"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_DutchWarmblood, "cas_tag_breed_horse_dutch_warmblood"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Friesan, "cas_tag_breed_horse_friesan"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Gelderlander, "cas_tag_breed_horse_gelderlander"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_GypsyVanner, "cas_tag_breed_horse_gypsy_vanner"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Hanoverian, "cas_tag_breed_horse_hanoverian"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Holsteiner, "cas_tag_breed_horse_holsteiner"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_IrishDraght, "cas_tag_breed_horse_irish_draght"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Lipizzaner, "cas_tag_breed_horse_lipizzaner"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Lusitano, "cas_tag_breed_horse_lusitano"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_MissouriFoxTrotter, "cas_tag_breed_horse_missouri_fox_trotter"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Mixed, "cas_tag_breed_horse_mixed"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Morgan, "cas_tag_breed_horse_morgan"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Mustang, "cas_tag_breed_horse_mustang"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_NezPerce, "cas_tag_breed_horse_nez_perce"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Nokota, "cas_tag_breed_horse_nokota"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Paint, "cas_tag_breed_horse_paint"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Palomino, "cas_tag_breed_horse_palomino"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Percheron, "cas_tag_breed_horse_percheron"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Sellefrancais, "cas_tag_breed_horse_sellefrancais"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Shire, "cas_tag_breed_horse_shire"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_TennesseeWalker, "cas_tag_breed_horse_tennessee_walker"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Thoroughbred, "cas_tag_breed_horse_thoroughbred"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_Trakehner, "cas_tag_breed_horse_trakehner"));
			breedCategory.Tags.Add(new CASBodyTypeTag(breedCategory, TagValue.Breed_Horse_WelshCob, "cas_tag_breed_horse_welsh_cob"));
			hairTextureCategory.Tags.Add(new CASBodyTypeTag(hairTextureCategory, TagValue.HairTexture_Curly, "cas_tag_hairtexture_curly"));
			hairTextureCategory.Tags.Add(new CASBodyTypeTag(hairTextureCategory, TagValue.HairTexture_Straight, "cas_tag_hairtexture_straight"));
			hairTextureCategory.Tags.Add(new CASBodyTypeTag(hairTextureCategory, TagValue.HairTexture_Wavy, "cas_tag_hairtexture_wavy"));
			hairLengthCategory.Tags.Add(new CASBodyTypeTag(hairLengthCategory, TagValue.HairLength_Long, "cas_tag_hair_long"));
			hairLengthCategory.Tags.Add(new CASBodyTypeTag(hairLengthCategory, TagValue.HairLength_Medium, "cas_tag_hair_medium"));
			hairLengthCategory.Tags.Add(new CASBodyTypeTag(hairLengthCategory, TagValue.HairLength_Short, "cas_tag_hair_short"));
			hairLengthCategory.Tags.Add(new CASBodyTypeTag(hairLengthCategory, TagValue.HairLength_Updo, "cas_tag_updo"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Amber, "cas_tag_eyecolor_amber"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Aqua, "cas_tag_eyecolor_aqua"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Black, "cas_tag_eyecolor_black"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Blue, "cas_tag_eyecolor_blue"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Brown, "cas_tag_eyecolor_brown"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_DarkBrown, "cas_tag_eyecolor_dark_brown"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Golden, "cas_tag_eyecolor_golden"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Gray, "cas_tag_eyecolor_gray"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Green, "cas_tag_eyecolor_green"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Hazel, "cas_tag_eyecolor_hazel"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_HazelBlue, "cas_tag_eyecolor_hazel_blue"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_HazelGreen, "cas_tag_eyecolor_hazel_green"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_Honey, "cas_tag_eyecolor_honey"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_LightBlue, "cas_tag_eyecolor_light_blue"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_LightBrown, "cas_tag_eyecolor_light_brown"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_LightGreen, "cas_tag_eyecolor_light_green"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireBlack, "cas_tag_eyecolor_vampire_black"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireBlueBlack, "cas_tag_eyecolor_vampire_blue_black"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireGreen, "cas_tag_eyecolor_vampire_green"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireIceBlue, "cas_tag_eyecolor_vampire_ice_blue"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampirePurple, "cas_tag_eyecolor_vampire_purple"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireRed, "cas_tag_eyecolor_vampire_red"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireRedBlack, "cas_tag_eyecolor_vampire_red_black"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireWhite, "cas_tag_eyecolor_vampire_white"));
			eyeColorCategory.Tags.Add(new CASBodyTypeTag(eyeColorCategory, TagValue.EyeColor_VampireYellow, "cas_tag_eyecolor_vampire_yellow"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Boots, "cas_tag_shoes_boots"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Flats, "cas_tag_shoes_flats"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Heels, "cas_tag_shoes_heels"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_LaceUpAdult, "cas_tag_shoes_lace_up_adult"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_LaceUpChildren, "cas_tag_shoes_laceup_child"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Loafers, "cas_tag_shoes_loafers"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Sandals, "cas_tag_shoes_sandals"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Slippers, "cas_tag_shoes_slippers"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Sneakers, "cas_tag_shoes_sneakers"));
			shoesCategory.Tags.Add(new CASBodyTypeTag(shoesCategory, TagValue.Shoes_Wedges, "cas_tag_shoes_wedges"));
			hatCategory.Tags.Add(new CASBodyTypeTag(hatCategory, TagValue.Hat_Brim, "cas_tag_brim"));
			hatCategory.Tags.Add(new CASBodyTypeTag(hatCategory, TagValue.Hat_Brimless, "cas_tag_brimless"));
			hatCategory.Tags.Add(new CASBodyTypeTag(hatCategory, TagValue.Hat_Cap, "cas_tag_cap"));
			hatCategory.Tags.Add(new CASBodyTypeTag(hatCategory, TagValue.Hat_PaperBag, "cas_tag_paperbag"));
			// One picker entry per supported body type, each pairing a BodyType with its label
			// key. A body type missing from this list cannot be chosen through SelectedBodyType,
			// and SelectedBodyType returns null for a part whose body type is not listed.
			List<CASBodyTypeViewModel> bodyTypeList = new List<CASBodyTypeViewModel>
			{
				new CASBodyTypeViewModel(this, BodyType.Accessories, "cas_tag_accessory"),
				new CASBodyTypeViewModel(this, BodyType.BrowRingLeft, "cas_tag_brow_ring_left"),
				new CASBodyTypeViewModel(this, BodyType.BrowRingRight, "cas_tag_brow_ring_right"),
				new CASBodyTypeViewModel(this, BodyType.Blush, "cas_tag_blush"),
				new CASBodyTypeViewModel(this, BodyType.Earrings, "cas_tag_earring"),
				new CASBodyTypeViewModel(this, BodyType.Eyebrows, "cas_tag_eyebrows"),
				new CASBodyTypeViewModel(this, BodyType.Eyecolor, "cas_tag_eye_color"),
				new CASBodyTypeViewModel(this, BodyType.Eyeliner, "cas_tag_eyeliner"),
				new CASBodyTypeViewModel(this, BodyType.Eyeshadow, "cas_tag_eye_shadow"),
				new CASBodyTypeViewModel(this, BodyType.Face, "cas_tag_face"),
				new CASBodyTypeViewModel(this, BodyType.Facepaint, "cas_tag_facepaint"),
				new CASBodyTypeViewModel(this, BodyType.FacialHair, "cas_tag_facial_hair"),
				new CASBodyTypeViewModel(this, BodyType.FullBody, "cas_tag_clothing_body"),
				new CASBodyTypeViewModel(this, BodyType.Glasses, "cas_tag_glasses"),
				new CASBodyTypeViewModel(this, BodyType.Gloves, "cas_tag_gloves"),
				new CASBodyTypeViewModel(this, BodyType.Hair, "cas_tag_hair"),
				new CASBodyTypeViewModel(this, BodyType.Hat, "cas_tag_hat"),
				new CASBodyTypeViewModel(this, BodyType.Head, "cas_tag_head"),
				new CASBodyTypeViewModel(this, BodyType.IndexFingerLeft, "cas_tag_index_finger_left"),
				new CASBodyTypeViewModel(this, BodyType.IndexFingerRight, "cas_tag_index_finger_right"),
				new CASBodyTypeViewModel(this, BodyType.LipRingLeft, "cas_tag_lip_ring_left"),
				new CASBodyTypeViewModel(this, BodyType.LipRingRight, "cas_tag_lip_ring_right"),
				new CASBodyTypeViewModel(this, BodyType.Lipstick, "cas_tag_lipstick"),
				new CASBodyTypeViewModel(this, BodyType.LowerBody, "cas_tag_clothing_bottom"),
				new CASBodyTypeViewModel(this, BodyType.Eyelashes, "cas_tag_eyelashes"),
				new CASBodyTypeViewModel(this, BodyType.MiddleFingerLeft, "cas_tag_middle_finger_left"),
				new CASBodyTypeViewModel(this, BodyType.MiddleFingerRight, "cas_tag_middle_finger_right"),
				new CASBodyTypeViewModel(this, BodyType.Necklace, "cas_tag_necklace"),
				new CASBodyTypeViewModel(this, BodyType.NoseRingLeft, "cas_tag_nose_ring_left"),
				new CASBodyTypeViewModel(this, BodyType.NoseRingRight, "cas_tag_nose_ring_right"),
				new CASBodyTypeViewModel(this, BodyType.RingFingerLeft, "cas_tag_ring_finger_left"),
				new CASBodyTypeViewModel(this, BodyType.RingFingerRight, "cas_tag_ring_finger_right"),
				new CASBodyTypeViewModel(this, BodyType.Shoes, "cas_tag_shoes"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailCreaseForehead, "cas_tag_skin_detail_forehead"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailCreaseMouth, "cas_tag_skin_detail_crease_mouth"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailDimpleLeft, "cas_tag_skin_detail_dimple_left"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailDimpleRight, "cas_tag_skin_detail_dimple_right"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailFreckles, "cas_tag_skin_detail_freckles"),
				new CASBodyTypeViewModel(this, BodyType.BodyFreckles, "cas_tag_body_freckles"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleCheekLeft, "cas_tag_skin_detail_mole_cheek_left"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleCheekRight, "cas_tag_skin_detail_mole_cheek_right"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleLipLeft, "cas_tag_skin_detail_mole_lip_left"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailMoleLipRight, "cas_tag_skin_detail_mole_lip_right"),
				new CASBodyTypeViewModel(this, BodyType.Socks, "cas_tag_socks"),
				new CASBodyTypeViewModel(this, BodyType.TattooArmLowerLeft, "cas_tag_tattoo_arm_lower_left"),
				new CASBodyTypeViewModel(this, BodyType.TattooArmLowerRight, "cas_tag_tattoo_arm_lower_right"),
				new CASBodyTypeViewModel(this, BodyType.TattooArmUpperLeft, "cas_tag_tattoo_arm_upper_left"),
				new CASBodyTypeViewModel(this, BodyType.TattooArmUpperRight, "cas_tag_tattoo_arm_upper_right"),
				new CASBodyTypeViewModel(this, BodyType.TattooLegLeft, "cas_tag_tattoo_leg_left"),
				new CASBodyTypeViewModel(this, BodyType.TattooLegRight, "cas_tag_tattoo_leg_right"),
				new CASBodyTypeViewModel(this, BodyType.TattooTorsoBackLower, "cas_tag_tattoo_lower_back"),
				new CASBodyTypeViewModel(this, BodyType.TattooTorsoBackUpper, "cas_tag_tattoo_torso_upper_back"),
				new CASBodyTypeViewModel(this, BodyType.TattooTorsoFrontLower, "cas_tag_tattoo_torso_lower_front"),
				new CASBodyTypeViewModel(this, BodyType.TattooTorsoFrontUpper, "cas_tag_tattoo_upper_chest"),
				new CASBodyTypeViewModel(this, BodyType.Tights, "cas_tag_tights"),
				new CASBodyTypeViewModel(this, BodyType.UpperBody, "cas_tag_clothing_top"),
				new CASBodyTypeViewModel(this, BodyType.WristLeft, "cas_tag_wrist_left"),
				new CASBodyTypeViewModel(this, BodyType.WristRight, "cas_tag_wrist_right"),
				new CASBodyTypeViewModel(this, BodyType.SkinOverlay, "cas_tag_skin_overlay"),
				new CASBodyTypeViewModel(this, BodyType.FurBody, "cas_tag_fur_body"),
				new CASBodyTypeViewModel(this, BodyType.Ears, "cas_tag_ears"),
				new CASBodyTypeViewModel(this, BodyType.Tail, "cas_tag_tail"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailNoseColor, "cas_tag_skin_detail_nose_color"),
				new CASBodyTypeViewModel(this, BodyType.EyecolorSecondary, "cas_tag_eye_color_secondary"),
				new CASBodyTypeViewModel(this, BodyType.OccultBrow, "cas_tag_occult_brow"),
				new CASBodyTypeViewModel(this, BodyType.OccultEyeSocket, "cas_tag_occult_eye_socket"),
				new CASBodyTypeViewModel(this, BodyType.OccultEyeLid, "cas_tag_occult_eyelid"),
				new CASBodyTypeViewModel(this, BodyType.OccultMouth, "cas_tag_occult_mouth"),
				new CASBodyTypeViewModel(this, BodyType.OccultLeftCheek, "cas_tag_occult_left_cheek"),
				new CASBodyTypeViewModel(this, BodyType.OccultRightCheek, "cas_tag_occult_right_cheek"),
				new CASBodyTypeViewModel(this, BodyType.OccultNeckScar, "cas_tag_occult_neck_scar"),
				new CASBodyTypeViewModel(this, BodyType.ForearmScar, "cas_tag_forearm_scar"),
				new CASBodyTypeViewModel(this, BodyType.Acne, "cas_tag_acne"),
				new CASBodyTypeViewModel(this, BodyType.Fingernail, "cas_tag_fingernail"),
				new CASBodyTypeViewModel(this, BodyType.Toenail, "cas_tag_toenail"),
				new CASBodyTypeViewModel(this, BodyType.HaircolorOverride, "cas_tag_haircolor_override"),
				new CASBodyTypeViewModel(this, BodyType.Bite, "cas_tag_bite"),
				new CASBodyTypeViewModel(this, BodyType.BodyScarArmLeft, "cas_tag_bodyscar_left_arm"),
				new CASBodyTypeViewModel(this, BodyType.BodyScarArmRight, "cas_tag_bodyscar_right_arm"),
				new CASBodyTypeViewModel(this, BodyType.BodyScarLegLeft, "cas_tag_bodyscar_left_leg"),
				new CASBodyTypeViewModel(this, BodyType.BodyScarLegRight, "cas_tag_bodyscar_right_leg"),
				new CASBodyTypeViewModel(this, BodyType.BodyScarTorsoBack, "cas_tag_bodyscar_back_torso"),
				new CASBodyTypeViewModel(this, BodyType.BodyScarTorsoFront, "cas_tag_bodyscar_front_torso"),
				new CASBodyTypeViewModel(this, BodyType.BodyHairArm, "cas_tag_bodyhair_arm"),
				new CASBodyTypeViewModel(this, BodyType.BodyHairLeg, "cas_tag_bodyhair_leg"),
				new CASBodyTypeViewModel(this, BodyType.BodyHairTorsoFront, "cas_tag_bodyhair_torso_front"),
				new CASBodyTypeViewModel(this, BodyType.BodyHairTorsoBack, "cas_tag_bodyhair_torso_back"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailAcnePuberty, "cas_tag_acne_puberty"),
				new CASBodyTypeViewModel(this, BodyType.AttachmentBack, "cas_tag_attachment_back"),
				new CASBodyTypeViewModel(this, BodyType.ScarFace, "cas_tag_scar_face"),
				new CASBodyTypeViewModel(this, BodyType.BirthmarkFace, "cas_tag_birthmark_face"),
				new CASBodyTypeViewModel(this, BodyType.BirthmarkTorsoBack, "cas_tag_birthmark_torso_back"),
				new CASBodyTypeViewModel(this, BodyType.BirthmarkTorsoFront, "cas_tag_birthmark_torso_front"),
				new CASBodyTypeViewModel(this, BodyType.BirthmarkArms, "cas_tag_birthmark_arms"),
				new CASBodyTypeViewModel(this, BodyType.MoleFace, "cas_tag_mole_face"),
				new CASBodyTypeViewModel(this, BodyType.MoleChestUpper, "cas_tag_mole_chest_upper"),
				new CASBodyTypeViewModel(this, BodyType.MoleBackUpper, "cas_tag_mole_back_upper"),
				new CASBodyTypeViewModel(this, BodyType.BirthmarkLegs, "cas_tag_birthmark_legs"),
				new CASBodyTypeViewModel(this, BodyType.StretchMarksFront, "cas_tag_stretch_marks_front"),
				new CASBodyTypeViewModel(this, BodyType.StretchMarksBack, "cas_tag_stretch_marks_back"),
				new CASBodyTypeViewModel(this, BodyType.Saddle, "cas_tag_saddle"),
				new CASBodyTypeViewModel(this, BodyType.Bridle, "cas_tag_bridle"),
				new CASBodyTypeViewModel(this, BodyType.Reins, "cas_tag_reins"),
				new CASBodyTypeViewModel(this, BodyType.Blanket, "cas_tag_blanket"),
				new CASBodyTypeViewModel(this, BodyType.SkinDetailHoofColor, "cas_tag_skin_detail_hoof_color"),
				new CASBodyTypeViewModel(this, BodyType.HairMane, "cas_tag_hair_mane"),
				new CASBodyTypeViewModel(this, BodyType.HairTail, "cas_tag_hair_tail"),
				new CASBodyTypeViewModel(this, BodyType.HairForelock, "cas_tag_hair_forelock"),
				new CASBodyTypeViewModel(this, BodyType.HairFeathers, "cas_tag_hair_feathers"),
				new CASBodyTypeViewModel(this, BodyType.Horn, "cas_tag_horn"),
				new CASBodyTypeViewModel(this, BodyType.TailBase, "cas_tag_tail_base")
			};
			// Ordinal comparison sorts by character code rather than by culture rules. An
			// upper-case label therefore sorts before any lower-case one ('Zebra' before 'apple'),
			// and the order is the same on every machine locale.
			bodyTypeList.Sort((CASBodyTypeViewModel x, CASBodyTypeViewModel y) => string.Compare(x.LocalizedName, y.LocalizedName, StringComparison.Ordinal));
			// The sorted list is copied into the observable collection that BodyTypes exposes.
			this.body_types = new ObservableCollection<CASBodyTypeViewModel>(bodyTypeList);
			// The two style categories are appended last, so they follow archetype in categories
			// and in AvailableCategories.
			this.categories.Add(styleCategory);
			this.categories.Add(vampireStyleCategory);
		}

		
		/// <summary>
		/// Derived, not stored. The getter finds the picker entry whose BodyType equals the part's
		/// current body type, or returns null if none matches.
		/// </summary>
		public CASBodyTypeViewModel SelectedBodyType
		{
			get
			{
				return this.BodyTypes.FirstOrDefault((CASBodyTypeViewModel x) => x.BodyType == this.BodyType);
			}
			set
			{
				if (!object.Equals(this.SelectedBodyType, value))
				{
					// Setting a non-null entry writes its body type to the part through the
					// BodyType property. A null value leaves the body type alone but still runs
					// the tag clearing below.
					if (value != null)
					{
						this.BodyType = value.BodyType;
					}
					// Unchecks every tag in body categories that do not cover the resulting body
					// type, so tags chosen under an earlier body type are not left checked.
					// Example: switching a part from Hair to Shoes keeps colorCategory and
					// shoesCategory and clears hair length, type, colour, texture and all the
					// others; switching to Hair clears colorCategory, which excludes Hair.
					foreach (CASBodyCategory casbodyCategory in from x in this.body_categories
					where !x.BodyTypes.Contains(this.BodyType)
					select x)
					{
						foreach (CASCategoryTag ctags in casbodyCategory.Tags)
						{
							ctags.IsChecked = false;
						}
					}
					// AvailableCategories is raised because the set of matching body categories
					// depends on the new body type.
					base.OnPropertyChanged("SelectedBodyType");
					base.OnPropertyChanged("AvailableCategories");
					base.IsChanged = true;
				}
			}
		}

		
		/// <summary>
		/// Sorted picker entries built in the constructor; null after Dispose.
		/// </summary>
		public IList<CASBodyTypeViewModel> BodyTypes
		{
			get
			{
				return this.body_types;
			}
		}

		
		/// <summary>
		/// All body categories in constructor order, whether or not they match the current part;
		/// null after Dispose.
		/// </summary>
		public IList<CASBodyCategory> BodyCategories
		{
			get
			{
				return this.body_categories;
			}
		}

		
		/// <summary>
		/// Reads and writes the Male flag on the selected part's AgeGender. SelectedSwatch and
		/// cas_part are the same reference, so the getter and the setter touch the same object.
		/// </summary>
		public bool Male
		{
			get
			{
				return this.SelectedSwatch.AgeGender.Male;
			}
			set
			{
				// Only Male is raised: toggling a member does not replace the AgeGender object, so
				// the other bools are unaffected.
				if (this.Male != value)
				{
					this.cas_part.AgeGender.Male = value;
					base.OnPropertyChanged("Male");
					base.IsChanged = true;
				}
			}
		}

		
		/// <summary>
		/// Female counterpart of Male, with the same direct write into the part's AgeGender.
		/// </summary>
		public bool Female
		{
			get
			{
				return this.SelectedSwatch.AgeGender.Female;
			}
			set
			{
				if (this.Female != value)
				{
					this.cas_part.AgeGender.Female = value;
					base.OnPropertyChanged("Female");
					base.IsChanged = true;
				}
			}
		}

		
		/// <summary>
		/// The part's body type, read straight from the selected part. The getter expects a part to
		/// be selected.
		/// </summary>
		public BodyType BodyType
		{
			get
			{
				return this.SelectedSwatch.BodyType;
			}
			set
			{
				if (this.BodyType != value)
				{
					// BodyType and AdditionalTextureSpace are written together, so they stay equal
					// after every change made here. BodyCategory and SelectedBodyType are then
					// raised because both are computed from this value.
					this.SelectedSwatch.BodyType = value;
					this.SelectedSwatch.AdditionalTextureSpace = value;
					base.OnPropertyChanged("BodyType");
					base.OnPropertyChanged("BodyCategory");
					base.IsChanged = true;
					base.OnPropertyChanged("SelectedBodyType");
				}
			}
		}

		
		/// <summary>
		/// First body category whose list contains the current body type. colorCategory leads
		/// body_categories and covers everything except Hair, so this returns colorCategory for any
		/// other body type, for example Shoes. For Hair it returns hairLengthCategory, the first
		/// later entry that covers Hair. It returns null only for a value outside the enum's
		/// defined members.
		/// </summary>
		public CASBodyCategory BodyCategory
		{
			get
			{
				return this.body_categories.FirstOrDefault((CASBodyCategory x) => x.BodyTypes.Contains(this.BodyType));
			}
		}

		
		/// <summary>
		/// With a part selected, yields the plain categories followed by each body category whose
		/// list contains the part's body type, and Union drops repeats. Without a part it returns
		/// an empty sequence and never touches cas_part.
		/// </summary>
		public IEnumerable<CASCategory> AvailableCategories
		{
			get
			{
				if (this.SelectedSwatch != null)
				{
					// The query is deferred: the body type is read from cas_part when the sequence
					// is enumerated, not when the getter runs. Example: for a Hair part it yields
					// the nine plain categories, then hair length, hair type, hair colour and hair
					// texture.
					return this.categories.Union(from x in this.body_categories
					where x.BodyTypes.Contains(this.cas_part.BodyType)
					select x);
				}
				return Enumerable.Empty<CASCategory>();
			}
		}

		
		/// <summary>
		/// Switches the part the whole view model edits. Nearly every property reads through
		/// cas_part, so the setter raises change notifications for all of them, including the
		/// derived BodyCategory and AvailableCategories and the three flag objects.
		/// </summary>
		public CASPartResource SelectedSwatch
		{
			get
			{
				return this.cas_part;
			}
			set
			{
				if (!object.Equals(this.cas_part, value))
				{
					if (!object.Equals(value, this.cas_part))
					{
						// The new part is stored before any notification is raised, so each
						// listener reads values from the new part.
						this.cas_part = value;
						base.IsChanged = true;
						base.OnPropertyChanged("Toddler");
						base.OnPropertyChanged("Child");
						base.OnPropertyChanged("Infant");
						base.OnPropertyChanged("Teen");
						base.OnPropertyChanged("YoungAdult");
						base.OnPropertyChanged("Adult");
						base.OnPropertyChanged("Elder");
						base.OnPropertyChanged("AllowForRandom");
						base.OnPropertyChanged("RestrictOppositeGender");
						base.OnPropertyChanged("RestrictOppositeFrame");
						base.OnPropertyChanged("Male");
						base.OnPropertyChanged("Female");
						base.OnPropertyChanged("BodyType");
						base.OnPropertyChanged("SelectedBodyType");
						base.OnPropertyChanged("BodyCategory");
						// For a non-null part, the picker entry matching the new part's body type
						// is assigned through SelectedBodyType. That setter compares it with the
						// entry derived from the new part before it does anything else.
						if (value != null)
						{
							this.SelectedBodyType = this.BodyTypes.FirstOrDefault((CASBodyTypeViewModel x) => x.BodyType == value.BodyType);
						}
						base.OnPropertyChanged("SelectedSwatch");
						base.OnPropertyChanged("AvailableCategories");
						base.OnPropertyChanged("CanChangeBodyType");
						base.OnPropertyChanged("AgeGender");
						base.OnPropertyChanged("PartFlags");
						base.OnPropertyChanged("PartFlags2");
					}
				}
			}
		}

		
		/// <summary>
		/// The package that the apply-all commands and the patch checks search.
		/// </summary>
		public IDBPFPackage LocalPackage
		{
			get
			{
				return this._localPackage;
			}
			set
			{
				// Replacing the package also raises CanChangeBodyType, so bindings re-read it.
				if (!object.Equals(value, this._localPackage))
				{
					this._localPackage = value;
					base.IsChanged = true;
					base.OnPropertyChanged("LocalPackage");
					base.OnPropertyChanged("CanChangeBodyType");
				}
			}
		}

		
		/// <summary>
		/// Always true here. Refresh and the LocalPackage and SelectedSwatch setters raise it so
		/// that bindings re-read it.
		/// </summary>
		public bool CanChangeBodyType
		{
			get
			{
				return true;
			}
		}

		
		/// <summary>
		/// Re-raises CanChangeBodyType without changing any state.
		/// </summary>
		public void Refresh()
		{
			base.OnPropertyChanged("CanChangeBodyType");
		}

		
		/// <summary>
		/// Replaceable dialog host. The commands and the patch checks read the field when they
		/// prompt, so a replacement applies to the next prompt.
		/// </summary>
		public IWindow Window
		{
			get
			{
				return this.window;
			}
			set
			{
				if (!object.Equals(this.window, value))
				{
					this.window = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Window");
				}
			}
		}

		
		/// <summary>
		/// Reads and writes a flag inside the part's PartFlags object. Unlike the two restriction
		/// flags, it needs no patch check.
		/// </summary>
		public bool AllowForRandom
		{
			get
			{
				return this.PartFlags.AllowForRandom;
			}
			set
			{
				// The getter dereferences PartFlags, so both getter and setter expect a part to be
				// selected.
				if (this.AllowForRandom != value)
				{
					this.PartFlags.AllowForRandom = value;
					base.OnPropertyChanged("AllowForRandom");
					base.IsChanged = true;
				}
			}
		}

		
		/// <summary>
		/// Changing this flag first requires every sibling with the same PrototypeId to be at the
		/// gender patch version.
		/// </summary>
		public bool RestrictOppositeGender
		{
			get
			{
				return this.PartFlags.RestrictOppositeGender;
			}
			set
			{
				if (this.RestrictOppositeGender != value)
				{
					// If the user declines the update, the flag stays as it was and no
					// RestrictOppositeGender notification is raised, but IsChanged is still set
					// below.
					if (this.EnsureGenderPatchCASPart())
					{
						this.PartFlags.RestrictOppositeGender = value;
						base.OnPropertyChanged("RestrictOppositeGender");
					}
					base.IsChanged = true;
				}
			}
		}

		
		/// <summary>
		/// Returns true when the change may go ahead: either no part in LocalPackage with the
		/// current PrototypeId has a Version below kGenderPatchVersion, or the user confirms the
		/// update prompt. Declining returns false and changes nothing. Example: with two matching
		/// parts, one already at the patch version and one below it, only the second is listed and
		/// updated.
		/// </summary>
		public bool EnsureGenderPatchCASPart()
		{
			PackageResourceProvider packageResourceProvider = new PackageResourceProvider(this.LocalPackage);
			// Each entry is read as a CASPartResource through a provider that wraps LocalPackage.
			// An entry for the current part is not excluded. The strict comparison leaves out
			// parts already at or above the patch version.
			CASPartResource[] outdated = (from x in packageResourceProvider.FindAllByType(CASPartResource.Type)
			select x.Data<CASPartResource>() into x
			where x.PrototypeId == this.cas_part.PrototypeId && x.Version < CASPartResource.kGenderPatchVersion
			select x).ToArray<CASPartResource>();
			bool result;
			// An empty list means nothing needs updating, so no prompt is shown and the result is
			// true.
			if (outdated.Any<CASPartResource>())
			{
				if (this.Window.Confirm(Strings.update_cas_part_prompt, null))
				{
					// Each outdated entry first gets its Version raised, and then vertex stitching
					// runs with the current part and the same provider. Stitching therefore runs
					// once per outdated entry.
					foreach (CASPartResource casPartResource in outdated)
					{
						casPartResource.Version = CASPartResource.kGenderPatchVersion;
						CASVertexStitchUtility.StitchVertices(this.cas_part, packageResourceProvider);
					}
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		
		/// <summary>
		/// Same gate as EnsureGenderPatchCASPart, but checked against kToddlerPatch and with no
		/// stitching. It returns true when no matching part is below that version or when the user
		/// confirms, in which case only the Version fields are raised. It returns false when the
		/// user declines.
		/// </summary>
		public bool EnsureToddlerPatchCASPart()
		{
			PackageResourceProvider packageResourceProvider = new PackageResourceProvider(this.LocalPackage);
			CASPartResource[] outdated = (from x in packageResourceProvider.FindAllByType(CASPartResource.Type)
			select x.Data<CASPartResource>() into x
			where x.PrototypeId == this.cas_part.PrototypeId && x.Version < CASPartResource.kToddlerPatch
			select x).ToArray<CASPartResource>();
			bool result;
			if (outdated.Any<CASPartResource>())
			{
				if (this.Window.Confirm(Strings.update_cas_part_prompt, null))
				{
					foreach (CASPartResource casPartResource in outdated)
					{
						casPartResource.Version = CASPartResource.kToddlerPatch;
					}
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		
		/// <summary>
		/// Lives in PartFlags2 but uses the same gender patch gate as RestrictOppositeGender. A
		/// declined prompt leaves the flag unchanged, while IsChanged is still set.
		/// </summary>
		public bool RestrictOppositeFrame
		{
			get
			{
				return this.PartFlags2.RestrictOppositeFrame;
			}
			set
			{
				if (this.RestrictOppositeFrame != value)
				{
					if (this.EnsureGenderPatchCASPart())
					{
						this.PartFlags2.RestrictOppositeFrame = value;
						base.OnPropertyChanged("RestrictOppositeFrame");
					}
					base.IsChanged = true;
				}
			}
		}

		
		/// <summary>
		/// The only age flag behind a version gate. Setting it checks siblings against the toddler
		/// patch version before the write.
		/// </summary>
		public bool Toddler
		{
			get
			{
				return this.AgeGender.Toddler;
			}
			set
			{
				if (this.Toddler != value)
				{
					// Toddler is raised even when the prompt is declined and the flag stays put,
					// so a bound control re-reads and shows the unchanged value.
					if (this.EnsureToddlerPatchCASPart())
					{
						this.AgeGender.Toddler = value;
					}
					base.IsChanged = true;
					base.OnPropertyChanged("Toddler");
				}
			}
		}

		
		/// <summary>
		/// Writes directly into the shared AgeGender object. No version check applies to this flag
		/// or to the remaining age flags.
		/// </summary>
		public bool Child
		{
			get
			{
				return this.AgeGender.Child;
			}
			set
			{
				if (this.Child != value)
				{
					this.AgeGender.Child = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Child");
				}
			}
		}

		
		/// <summary>
		/// Infant is set without a version gate, unlike Toddler, and only Infant itself is raised.
		/// </summary>
		public bool Infant
		{
			get
			{
				return this.AgeGender.Infant;
			}
			set
			{
				if (this.Infant != value)
				{
					this.AgeGender.Infant = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Infant");
				}
			}
		}

		
		/// <summary>
		/// Teen follows the same direct-write pattern as Child.
		/// </summary>
		public bool Teen
		{
			get
			{
				return this.AgeGender.Teen;
			}
			set
			{
				if (this.Teen != value)
				{
					this.AgeGender.Teen = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Teen");
				}
			}
		}

		
		/// <summary>
		/// YoungAdult follows the same direct-write pattern as Child.
		/// </summary>
		public bool YoungAdult
		{
			get
			{
				return this.AgeGender.YoungAdult;
			}
			set
			{
				if (this.YoungAdult != value)
				{
					this.AgeGender.YoungAdult = value;
					base.IsChanged = true;
					base.OnPropertyChanged("YoungAdult");
				}
			}
		}

		
		/// <summary>
		/// Adult follows the same direct-write pattern as Child.
		/// </summary>
		public bool Adult
		{
			get
			{
				return this.AgeGender.Adult;
			}
			set
			{
				if (this.Adult != value)
				{
					this.AgeGender.Adult = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Adult");
				}
			}
		}

		
		/// <summary>
		/// Elder follows the same direct-write pattern as Child.
		/// </summary>
		public bool Elder
		{
			get
			{
				return this.AgeGender.Elder;
			}
			set
			{
				if (this.Elder != value)
				{
					this.AgeGender.Elder = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Elder");
				}
			}
		}

		
		/// <summary>
		/// Drops the part, window and package references, then disposes and releases every
		/// category, body category and picker entry. After this call, properties that read the part
		/// or these collections no longer work.
		/// </summary>
		public void Dispose()
		{
			this.cas_part = null;
			this.window = null;
			this._localPackage = null;
			// The null checks make a second call skip the loops, because each collection is set to
			// null after its items are disposed.
			if (this.categories != null)
			{
				// Each plain category, including the two style lists appended last, gets its own
				// Dispose call.
				foreach (CASCategory casCategory in this.categories)
				{
					casCategory.Dispose();
				}
				this.categories = null;
			}
			// Body categories are disposed separately from plain categories because they live in a
			// separate collection.
			if (this.body_categories != null)
			{
				foreach (CASBodyCategory casbodyCategory in this.body_categories)
				{
					casbodyCategory.Dispose();
				}
				this.body_categories = null;
			}
			// Picker entries were built with a reference to this view model, and each one is
			// disposed before the collection is released.
			if (this.body_types != null)
			{
				foreach (CASBodyTypeViewModel casbodyTypeViewModel in this.body_types)
				{
					casbodyTypeViewModel.Dispose();
				}
				this.body_types = null;
			}
		}
	}
}
